/*
 * Extends the insert message with ManterPrecoVenda. On a cost change, this flag tells the handler
 * either to keep sale prices and recompute profit, or to keep profit and reprice.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.TipoCustoBaseCommands
{
    public class AlterarTipoCustoBaseCommand : InserirTipoCustoBaseCommand
    {
        public AlterarTipoCustoBaseCommand(Guid id, string nomeCusto, string sigla, decimal valorCusto, decimal custoReferencia,bool manterPrecoVenda) : 
            base(id,nomeCusto,sigla,valorCusto,custoReferencia)
        {
            ManterPrecoVenda = manterPrecoVenda;
        }

        public bool ManterPrecoVenda { get; private set; }
    }
}
