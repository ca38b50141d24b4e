/*
 * Builds the stock-record data for a new product with the quantity at zero and Ativo forced to
 * true; the caller passes no active flag.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands
{
    public class InserirProdutoEstoqueCommand : BaseProdutoEstoqueCommand
    {
        public InserirProdutoEstoqueCommand(Guid id, EFiscalTributo tributo, decimal aliquotaIcms, decimal reducaoIcms, decimal ivaST, decimal precoCompra,
            decimal precoCusto, decimal lucro, decimal precoVendaVista, decimal precoVendaPrazo, bool produtoRevenda,
            bool produtoUsoConsumo, bool favorito)
        {
            Id = id;
            Tributo = tributo;
            AliquotaIcms = aliquotaIcms;
            ReducaoIcms = reducaoIcms;
            IvaST = ivaST;
            PrecoCompra = precoCompra;
            Estoque = decimal.Zero;
            PrecoCusto = precoCusto;
            Lucro = lucro;
            PrecoVendaVista = precoVendaVista;
            PrecoVendaPrazo = precoVendaPrazo;
            ProdutoRevenda = produtoRevenda;
            ProdutoUsoConsumo = produtoUsoConsumo;
            Ativo = true;
            Favorito = favorito;
        }

        /// <summary>
        /// Sets the starting quantity after construction. For example, IniciarEstoque(10) makes
        /// Estoque 10, and the insert handler reads that value when it raises its event.
        /// </summary>
        public void IniciarEstoque(decimal estoque)
        {
            Estoque = estoque;
        }
    }
}
