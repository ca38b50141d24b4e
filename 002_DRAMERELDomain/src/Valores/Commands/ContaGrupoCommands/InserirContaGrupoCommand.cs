/*
 * Insert request for an account group, carrying the same eleven values as the update request and
 * assigning each inherited field directly because the base has no constructor.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands
{
    public class InserirContaGrupoCommand : BaseContaGrupoCommand
    {
        public InserirContaGrupoCommand(Guid id, string nomeGrupo, string tipoOperacao, string contaContabil, bool ativo, Guid? contaGrupoPaiId, ETipoGrupoFinanceiro tipoGrupo, short ordem, ETipoContabil tipoContabil, short nivel, bool visualizaMovimento)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
            TipoOperacao = tipoOperacao;
            ContaContabil = contaContabil;
            // Unlike the bank account insert, the group insert handler passes this flag to the
            // entity as given.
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
