/*
 * Update request for an account group; it sets every inherited field directly because the base
 * class has no constructor.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands
{
    public class AtualizarContaGrupoCommand : BaseContaGrupoCommand
    {
        /// <summary>
        /// Takes the same parameters in the same order as the insert request, and the handler maps
        /// both onto the entity identically.
        /// </summary>
        public AtualizarContaGrupoCommand(Guid id, string nomeGrupo, string tipoOperacao, string contaContabil, bool ativo, Guid? contaGrupoPaiId, ETipoGrupoFinanceiro tipoGrupo, short ordem, ETipoContabil tipoContabil, short nivel, bool visualizaMovimento)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
            TipoOperacao = tipoOperacao;
            ContaContabil = contaContabil;
            Ativo = ativo;
            ContaGrupoPaiId = contaGrupoPaiId;
            TipoGrupo = tipoGrupo;
            Ordem = ordem;
            TipoContabil = tipoContabil;
            Nivel = nivel;
            VisualizaMovimento = visualizaMovimento;
        }
    }
}
