/*
 * Describes one payment means of an adquirente by integration type, description, serial number and
 * default flag. New instances get a fresh Guid, TipoIntegracao Pos and Ativo true.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class AdquirenteMeioViewModel
    {
        public AdquirenteMeioViewModel()
        {
            Id = Guid.NewGuid();
            TipoIntegracao = ETipoIntegracaoAdquirente.Pos;
            Ativo = true;
        }

        public Guid Id { get; set; }
        public Guid AdquirenteId { get; set; }
        public ETipoIntegracaoAdquirente TipoIntegracao { get; set; }
        public string Descricao { get; set; }
        public string NumeroSerie { get; set; }
        public bool MeioPadrao { get; set; }
        public bool Ativo { get; set; }
    }
}
