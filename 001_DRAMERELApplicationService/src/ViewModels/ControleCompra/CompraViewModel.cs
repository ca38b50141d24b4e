/*
 * Holds a purchase invoice: supplier and recipient, product lines, duplicates as payments, access
 * key, dates, number and series, cost update option, raw XML, and tax and value totals shown with
 * two decimals. The constructor gives each instance its own Id and empty lists and XML, so
 * AdicionarProduto and TotalPagar can run on a new instance. TotalPagar is the only derived value,
 * and every other total holds whatever was set.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.ControleCompra.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;


namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class CompraViewModel
    {
        public CompraViewModel()
        {
            Id = Guid.NewGuid();
            Produtos = new List<CompraProdutoViewModel>();
            Duplicatas = new List<PagamentoViewModel>();
            Xml = "";
            // ReferenciaNFes also starts empty, so callers can add references to it directly.
            ReferenciaNFes = new List<string>();
        }

        public string NaturezaOperacao { get; set; }

        public List<string> ReferenciaNFes { get; set; }
        public Guid Id { get; set; }
        public FornecedorViewModel Fornecedor { get; set; }
        public DestinatarioViewModel Destinatario { get; set; }

        public List<CompraProdutoViewModel> Produtos { get; set; }
        public List<PagamentoViewModel> Duplicatas { get; set; }

        public string ChaveAcesso { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataNota { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataEntrega { get; set; }
        public string NumeroNota { get; set; }
        public string Serie { get; set; }
        public EOpcaoAtualizarCusto AtualizarCusto { get; set; }

        public string Xml { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal BaseCalculoIcms { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalIcms { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalDesoneracaoIcms { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal BaseCalculoIcmsSt { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalIcmsSt { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalProduto { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalFrete { get; set; }
        public bool FreteIncluso { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalSeguro { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalDesconto { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalOutros { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalII { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalIPI { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalPis { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalCofins { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalNota { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalTributos { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalFcpSt { get; set; }
        public bool DuplicatasEntregues { get; set; }
        public bool LancarFinanceiro { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalPagar
        {
            get
            {
                // Subtracts from TotalNota the full value of each line whose Cfop ends in 936 or
                // 910, where the full value is product plus ICMS ST, IPI, freight and others,
                // minus discount. For example, TotalNota 1000 and one line with Cfop 5910, product
                // 100, freight 10 and discount 5 give 1000 minus 105, which is 895. With no
                // matching lines the result is TotalNota, and each line needs a non-null Cfop.
                return TotalNota - Produtos
                    .Where(x => x.Cfop.EndsWith("936") || x.Cfop.EndsWith("910"))
                    .Sum(x => (x.TotalProduto + x.TotalIcmsSt + x.TotalIpi +
                              x.TotalFrete + x.TotalOutros) - x.TotalDesconto);
            }
        }

        public void AdicionarProduto(CompraProdutoViewModel produto)
        {
            // Appends without a duplicate check, and the line then counts in TotalPagar if its
            // Cfop matches.
            Produtos.Add(produto);
        }
    }
}
