/*
 * Carries one payment means of an acquirer: integration type, description, serial number, whether
 * it is the default and whether it is active. The handler in this document reads Descricao,
 * NumeroSerie, MeioPadrao and Ativo but supplies the Pos type itself and the acquirer id from the
 * parent command, so TipoIntegracao and AdquirenteId are not used there.
 */
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands
{
    public class AdquirenteMeioCommand : Command
    {
        public AdquirenteMeioCommand(Guid id, Guid adquirenteId, ETipoIntegracaoAdquirente tipoIntegracao, string descricao, string numeroSerie, bool meioPadrao, bool ativo)
        {
            Id = id;
            AdquirenteId = adquirenteId;
            TipoIntegracao = tipoIntegracao;
            Descricao = descricao;
            NumeroSerie = numeroSerie;
            MeioPadrao = meioPadrao;
            Ativo = ativo;
        }

        public Guid Id { get; private set; }
        public Guid AdquirenteId { get; private set; }
        public ETipoIntegracaoAdquirente TipoIntegracao { get; private set; }
        public string Descricao { get; private set; }
        public string NumeroSerie { get; private set; }
        public bool MeioPadrao { get; private set; }
        public bool Ativo { get; private set; }
    }
}
