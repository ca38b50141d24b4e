/*
 * Sale edit command that reuses InserirVendaCommand's constructor with the same fields, except
 * that it takes no OrcamentoId.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class EditarVendaCommand : InserirVendaCommand
    {
        /// <summary>
        /// Forwards every argument unchanged and fixes OrcamentoId to null and ProcessarEstoque to
        /// true, so an edit starts with stock processing on until DesativarProcessarEstoque is
        /// called.
        /// </summary>
        public EditarVendaCommand(Guid id, Guid lancamentoId, Guid funcionarioId, Guid clienteId, 
                                  CPFCNPJ cpfCnpj, decimal totalProdutos, decimal totalDesconto, decimal totalAcrescimo, 
                                  decimal totalLiquido, string cupom, string observacao,
                                  Guid? marketPlaceId, int numeroNotaMarketPlace, decimal freteMarketPlace, bool prevenda) 
            : base(id, lancamentoId, funcionarioId, clienteId,
                   cpfCnpj, totalProdutos, totalDesconto, totalAcrescimo, totalLiquido,
                   cupom, observacao, marketPlaceId, numeroNotaMarketPlace, freteMarketPlace, prevenda, null, true)
        { }
    }
}
