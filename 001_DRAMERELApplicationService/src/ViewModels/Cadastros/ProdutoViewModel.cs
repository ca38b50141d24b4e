using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Full product edit model: product fields, stock of the current company, suppliers,
    /// ingredients, price tables, lots and special customer prices. Estoque and the lists start
    /// empty, so callers can fill them without null checks.
    /// </summary>
    public class ProdutoViewModel
    {
        private bool _recalculandoTabelaPreco;

        public ProdutoViewModel()
        {
            Id = Guid.NewGuid();
            Estoque = new ProdutoEstoqueViewModel();
            Fornecedores = new List<FornecedorProdutoViewModel>();
            Ingredientes = new List<ProdutoIngredienteViewModel>();
            TabelaPreco = new List<ProdutoTabelaPrecoValorViewModel>();
            Lotes = new List<ProdutoLoteViewModel>();
            PrecosEspeciais = new List<ClientePrecoEspecialViewModel>();
        }

        [Key]
        public Guid Id { get; set; }
        public int CodigoProduto { get; set; }
        public string NomeProduto { get; set; }
        public string CodigoBarra { get; set; }
        public Guid? FornecedorId { get; set; }
        public string UnidadeId { get; set; }
        public Guid ProdutoGrupoId { get; set; }
        public Guid? ProdutoSubgrupoId { get; set; }
        public Guid? ProdutoMarcaId { get; set; }
        public Guid? ProdutoModeloId { get; set; }
        public Guid? FamiliaId { get; set; }
        public string Ncm { get; set; }
        public string Cest { get; set; }
        public EOrigemMercadoria Origem { get; set; }
        public EFiscalCstPisCofinsSaida PisCofinsCstVenda { get; set; }
        public string PisCofinsNaturezaReceita { get; set; }
        public EFiscalCstPisCofinsEntrada PisCofinsCstCompra { get; set; }
        public string CodigoAnp { get; set; }
        public string CodigoAntigo { get; set; }
        public EProdutoBalancaIntegracao BalancaIntegracao { get; set; }
        public int BalancaCodigoProduto { get; set; }
        public int BalancaDiasVencimento { get; set; }
        public Guid? ProdutoInformacaoNutricionalId { get; set; }
        public Guid? ProdutoInformacaoExtraId { get; set; }
        public string Sku { get; set; }
        public bool Customizavel { get; set; }
        public decimal CustoBase { get; set; }
        public Guid? TipoCustoBaseId { get; set; }
        public byte[] Imagem { get; set; }
        public string CodigoReferencia { get; set; }
        public string Referencia { get; set; }
        public decimal PorcentagemDescontoMaximo { get; set; }
        public decimal PorcentagemComissao { get; set; }
        public string TextoEtiqueta { get; set; }
        public string IbsCbsCST { get; set; }
        public string IbsCbsClassificacaoTributaria { get; set; }
        public decimal IbsAliquotaEstadual { get; set; }
        public decimal IbsAliquotaEstadualReducao { get; set; }
        public decimal IbsAliquotaMunicipal { get; set; }
        public decimal IbsAliquotaMunicipalReducao { get; set; }
        public decimal CbsAliquota { get; set; }
        public decimal CbsAliquotaReducao { get; set; }

        public ProdutoEstoqueViewModel Estoque { get; set; }
        public List<FornecedorProdutoViewModel> Fornecedores { get; set; }
        public List<ProdutoIngredienteViewModel> Ingredientes { get; set; }
        public List<ProdutoTabelaPrecoValorViewModel> TabelaPreco { get; set; }
        public List<ProdutoLoteViewModel> Lotes { get; set; }
        public List<ClientePrecoEspecialViewModel> PrecosEspeciais { get; set; }

        /// <summary>
        /// Links the price tables to the stock, once they are all loaded: a new margin gives the
        /// table a new price over the cost, a new price gives it a new margin (0 when the cost is
        /// 0), and the cash and term tables copy their values into Estoque. Calling it again does
        /// not link a table twice.
        /// </summary>
        public void RegistrarEventosTabelaPreco()
        {
            foreach (var tabela in TabelaPreco)
            {
                tabela.LucroAlterado -= TabelaPrecoLucroAlterado;
                tabela.PrecoVendaAlterado -= TabelaPrecoPrecoVendaAlterado;
                tabela.LucroAlterado += TabelaPrecoLucroAlterado;
                tabela.PrecoVendaAlterado += TabelaPrecoPrecoVendaAlterado;
            }
        }

        /// <summary>
        /// With a zero cost the price is kept; otherwise cost 10 and margin 23 give 12.30.
        /// </summary>
        private void TabelaPrecoLucroAlterado(object sender, EventArgs e)
        {
            var tabela = (ProdutoTabelaPrecoValorViewModel)sender;
            if (!_recalculandoTabelaPreco && Estoque.PrecoCusto != 0)
                Recalcular(() => tabela.PrecoVenda = Math.Round(Estoque.PrecoCusto * (1 + tabela.Lucro / 100), 2));

            CopiarParaEstoque(tabela);
        }

        /// <summary>
        /// Sale 12 and cost 10 give a margin of 20.
        /// </summary>
        private void TabelaPrecoPrecoVendaAlterado(object sender, EventArgs e)
        {
            var tabela = (ProdutoTabelaPrecoValorViewModel)sender;
            if (!_recalculandoTabelaPreco)
                Recalcular(() => tabela.Lucro = Estoque.PrecoCusto == 0 ? 0 : Math.Round((tabela.PrecoVenda - Estoque.PrecoCusto) / Estoque.PrecoCusto * 100, 3));

            CopiarParaEstoque(tabela);
        }

        /// <summary>
        /// Keeps the derived value from changing the one the user typed back.
        /// </summary>
        private void Recalcular(Action recalculo)
        {
            _recalculandoTabelaPreco = true;
            try
            {
                recalculo();
            }
            finally
            {
                _recalculandoTabelaPreco = false;
            }
        }

        private void CopiarParaEstoque(ProdutoTabelaPrecoValorViewModel tabela)
        {
            if (tabela.TabelaPrecoId == Domain.Cadastros.Entities.TabelaPreco.Factory.Vista.Id)
            {
                Estoque.Lucro = tabela.Lucro;
                Estoque.PrecoVendaVista = tabela.PrecoVenda;
            }
            else if (tabela.TabelaPrecoId == Domain.Cadastros.Entities.TabelaPreco.Factory.Prazo.Id)
            {
                Estoque.PrecoVendaPrazo = tabela.PrecoVenda;
            }
        }
    }
}
