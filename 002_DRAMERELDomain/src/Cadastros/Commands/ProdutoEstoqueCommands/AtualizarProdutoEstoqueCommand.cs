/*
 * Carries the editable fiscal and pricing fields of a product's stock record for an update. It
 * includes Ativo as an argument, whereas the insert command fixes that value to true.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands
{
    public class AtualizarProdutoEstoqueCommand : BaseProdutoEstoqueCommand
    {
        /// <summary>
        /// ProdutoId, EmpresaId and Estoque are not assigned by this constructor, so they keep
        /// their type defaults unless set elsewhere in the hierarchy.
        /// </summary>
        public AtualizarProdutoEstoqueCommand(Guid id, EFiscalTributo tributo, decimal aliquotaIcms, decimal reducaoIcms, decimal ivaST, decimal precoCompra,
            decimal precoCusto, decimal lucro, decimal precoVendaVista, decimal precoVendaPrazo, bool produtoRevenda,
            bool produtoUsoConsumo, bool ativo, bool favorito)
        {
            Id = id;
            Tributo = tributo;
            AliquotaIcms = aliquotaIcms;
            ReducaoIcms = reducaoIcms;
            IvaST = ivaST;
            PrecoCompra = precoCompra;
            PrecoCusto = precoCusto;
            Lucro = lucro;
            PrecoVendaVista = precoVendaVista;
            PrecoVendaPrazo = precoVendaPrazo;
            ProdutoRevenda = produtoRevenda;
            ProdutoUsoConsumo = produtoUsoConsumo;
            Ativo = ativo;
            Favorito = favorito;
        }
    }
}
