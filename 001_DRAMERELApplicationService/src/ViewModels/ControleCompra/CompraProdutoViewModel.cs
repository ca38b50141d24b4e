using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra.Enums;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    /// <summary>
    /// An item of a purchase invoice as read from the supplier's XML or typed in: the supplier's
    /// data, the product it was matched to, its taxes, its landed cost and the sale prices to apply.
    /// Mapped to CompraProdutoCommand.
    /// </summary>
    public class CompraProdutoViewModel
    {
        public CompraProdutoViewModel()
        {
            Lotes = new List<ProdutoLoteViewModel>();
            TabelaPreco = new List<CompraProdutoPrecoVendaViewModel>();
        }

        /// <summary>
        /// Empty until the item is matched to a product of the catalogue.
        /// </summary>
        public Guid ProdutoId { get; set; }
        public ProdutoViewModel Produto { get; set; }
        public EStatusProdutoCompraXml StatusProdutoXml { get; set; }
        public Guid FiscalNaturezaId { get; set; }

        public string CodigoProdutoFornecedor { get; set; }
        public string CodigoBarra { get; set; }
        public string NomeProduto { get; set; }
        public string Ncm { get; set; }
        public string Cest { get; set; }
        public string Cfop { get; set; }

        /// <summary>
        /// Taxable unit, quantity and unit price (uTrib, qTrib, vUnTrib).
        /// </summary>
        public string Unidade { get; set; }
        public decimal Quantidade { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal Preco { get; set; }

        /// <summary>
        /// Commercial unit, quantity and unit price (uCom, qCom, vUnCom).
        /// </summary>
        public string UnidadeComercial { get; set; }
        public decimal QuantidadeComercial { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoComercial { get; set; }

        /// <summary>
        /// Stock units per invoice unit; 1 until a supplier link says otherwise.
        /// </summary>
        public decimal FracaoVenda { get; set; } = 1M;

        /// <summary>
        /// Quantity that enters stock: the invoice quantity times FracaoVenda, to three places.
        /// </summary>
        public decimal QuantidadeEntrada => Math.Round(Quantidade * FracaoVenda, 3);

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalProduto => Math.Round(Quantidade * Preco, 2);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalDesconto { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalOutros { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalFrete { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalSeguro { get; set; }

        public EOrigemMercadoria Origem { get; set; }
        public EFiscalTributo Tributo { get; set; }
        public string CstIcms { get; set; }
        public decimal BaseIcms { get; set; }
        public decimal ReducaoIcms { get; set; }
        public decimal AliquotaIcms { get; set; }
        public decimal TotalIcms { get; set; }
        public decimal DesoneracaoIcms { get; set; }
        public decimal AliquotaIcmsDiferencial { get; set; }
        public decimal TotalIcmsDiferencial { get; set; }

        public decimal MvaSt { get; set; }
        public decimal BaseIcmsSt { get; set; }
        public decimal ReducaoIcmsSt { get; set; }
        public decimal AliquotaIcmsSt { get; set; }
        public decimal TotalIcmsSt { get; set; }
        public decimal TotalFcpSt { get; set; }

        public string CstIpi { get; set; }
        public decimal BaseIpi { get; set; }
        public decimal AliquotaIpi { get; set; }
        public decimal TotalIpi { get; set; }

        public string CstPisCofins { get; set; }
        public decimal BasePisCofins { get; set; }
        public decimal AliquotaPis { get; set; }
        public decimal TotalPis { get; set; }
        public decimal AliquotaCofins { get; set; }
        public decimal TotalCofins { get; set; }

        public string IbsCbsCST { get; set; }
        public string IbsCbsClassificacaoTributaria { get; set; }
        public decimal IbsAliquotaEstadual { get; set; }
        public decimal IbsAliquotaEstadualReducao { get; set; }
        public decimal IbsAliquotaMunicipal { get; set; }
        public decimal IbsAliquotaMunicipalReducao { get; set; }
        public decimal CbsAliquota { get; set; }
        public decimal CbsAliquotaReducao { get; set; }

        /// <summary>
        /// Landed unit cost of this purchase, per stock unit.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoCustoCompra { get; set; }
        /// <summary>
        /// Average cost after this purchase enters stock.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoCustoMedio { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoCompraUltimaCompra { get; set; }

        public List<ProdutoLoteViewModel> Lotes { get; set; }

        /// <summary>
        /// Sale price of the product in each price table, as it will be after the purchase.
        /// </summary>
        public List<CompraProdutoPrecoVendaViewModel> TabelaPreco { get; set; }

        /// <summary>
        /// Adds a price table line and gives it this item's purchase and average costs, which it
        /// asks for through its events to work out the margins.
        /// </summary>
        public void AdicionarTabelaPreco(CompraProdutoPrecoVendaViewModel precoVenda)
        {
            precoVenda.SolicitarPrecoCustoCompra += (ref decimal precoCusto) => precoCusto = PrecoCustoCompra;
            precoVenda.SolicitarPrecoCustoMedio += (ref decimal precoCusto) => precoCusto = PrecoCustoMedio;
            TabelaPreco ??= new List<CompraProdutoPrecoVendaViewModel>();
            TabelaPreco.Add(precoVenda);
        }
    }
}
