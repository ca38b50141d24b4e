/*
 * Drives purchases read from a supplier's NF-e XML. LerCompra builds two fresh products and an XML
 * for them, then reads it into a draft CompraViewModel. The tests set each line's fiscal nature,
 * compute costs, link supplier codes and insert the purchase. The result is then checked through
 * the purchase list, the financial entry, the stock, the product list, the price review, the
 * linked items and the analysis. Deleting must take back the stock and the financial entry, and a
 * repeated access key, an unknown Id and an inverted date filter must each end in a notification.
 */
using System.Xml;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.ControleCompra;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleCompra.Enums;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// Purchases: a supplier's NF-e read into a draft, its costs, the supplier links, the
    /// purchase entered and deleted.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class CompraTests
    {
        private readonly BancoFixture _banco;

        public CompraTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// "789" plus a number from [1 000 000 000, 10 000 000 000) gives a 13-character code. It
        /// is random, so two calls are unlikely to clash but are not sure to differ.
        /// </summary>
        public static string NovoEan() => "789" + Random.Shared.NextInt64(1_000_000_000, 10_000_000_000);

        /// <summary>
        /// Two products of the test's own (cost 10, no stock) and the supplier's NF-e of 10 × 4.00
        /// and 5 × 6.00 for them, read into a draft.
        /// </summary>
        public static (Guid, Guid, CompraViewModel) LerCompra(BancoFixture banco, string chave = null, DateTime? dataNota = null)
        {
            // A caller can pass chave to reuse an access key that was already entered, as the
            // duplicate test does. dataNota defaults to two days before today.
            var grupo = ProdutosDeTeste.NovoGrupo(banco);
            var unidade = ProdutosDeTeste.NovaUnidade(banco);
            var (ean1, ean2) = (NovoEan(), NovoEan());
            var produto1 = ProdutosDeTeste.NovoProduto(banco, grupo, unidade, ean1);
            var produto2 = ProdutosDeTeste.NovoProduto(banco, grupo, unidade, ean2);
            var cnpj = NotasDeTeste.NovoCnpj();
            var data = dataNota ?? DateTime.Today.AddDays(-2);
            // Unless a key is given, it is built from the new supplier CNPJ, note number 321 and
            // the date. The lines are 10 × 4 and 5 × 6, so the note totals 40 + 30 = 70.
            var xml = NotasDeTeste.NFe(chave ?? NotasDeTeste.ChaveAcesso(cnpj, 321, data), cnpj, Documentos.NomeUnico("DISTRIBUIDORA"), "11222333000181", data, "VENDA DE MERCADORIA",
                new NotasDeTeste.Item("A1", ean1, "REFRIGERANTE", 10, 4), new NotasDeTeste.Item("B2", ean2, "SUCO", 5, 6));

            CompraViewModel compra = null;
            // The read must raise no notification; compra is set through the closure.
            Assert.Empty(banco.Executar<ICompraApplicationService>(s => compra = s.LeituraXml(xml)).Mensagens());
            return (produto1, produto2, compra);
        }

        private ProdutoViewModel Produto(Guid id) => _banco.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(id));

        [Fact]
        public void Compra_lida_do_xml_entra_com_custo_estoque_vinculos_e_financeiro_e_eliminada_sai_do_estoque()
        {
            var (produto1, produto2, compra) = LerCompra(_banco);

            // Note number 321 comes back zero-padded to ten digits.
            Assert.Equal("0000000321", compra.NumeroNota);
            Assert.Equal(70, compra.TotalNota);
            Assert.Equal(new[] { produto1, produto2 }, compra.Produtos.Select(x => x.ProdutoId));
            Assert.All(compra.Produtos, x => Assert.Equal(EStatusProdutoCompraXml.IdentificadoCodigoBarra, x.StatusProdutoXml));
            // The draft splits the 70 into two installments of 35.
            Assert.Equal(new[] { 35M, 35M }, compra.Duplicatas.Select(x => x.Valor));
            // The issuer is registered as a supplier while the XML is read.
            Assert.Equal(compra.Fornecedor.Id, _banco.Consultar<IFornecedorApplicationService, FornecedorViewModel>(s => s.RecuperarCpfCnpj(compra.Fornecedor.Pessoa.CpfCnpj)).Id);

            // Every line gets the purchase fiscal nature before the cost calculation and the
            // insert.
            compra.Produtos.ForEach(x => x.FiscalNaturezaId = FiscalNatureza.Factory.CompraId());
            compra.LancarFinanceiro = true;
            // ManterPrecoVenda keeps the sale price, so only the cost changes; the markup check
            // below relies on that.
            compra.AtualizarCusto = EOpcaoAtualizarCusto.ManterPrecoVenda;
            compra = _banco.Consultar<ICompraApplicationService, CompraViewModel>(s => s.CalcularCusto(compra));
            // The computed cost of each line equals its unit price in the note, 4 and 6.
            Assert.Equal(new[] { 4M, 6M }, compra.Produtos.Select(x => x.PrecoCustoCompra));

            // Links are added for both lines before the insert, each with a sale fraction of 1.
            foreach (var item in compra.Produtos)
                Assert.Empty(_banco.Executar<ICompraApplicationService>(s => s.AdicionarVinculoProdutoFornecedor(new VincularProdutoFornecedorViewModel { FornecedorId = compra.Fornecedor.Id, ProdutoId = item.ProdutoId, CodigoProdutoFornecedor = item.CodigoProdutoFornecedor, FracaoVenda = 1 })).Mensagens());
            Assert.Empty(_banco.Executar<ICompraApplicationService>(s => s.InserirCompra(compra)).Mensagens());

            var lida = Assert.Single(_banco.Consultar<ICompraApplicationService, List<CompraConsultaViewModel>>(s => s.Consultar(new CompraConsultaFiltroViewModel { FornecedorId = compra.Fornecedor.Id })));
            // Nothing has been paid yet, so TotalPago is 0 even though LancarFinanceiro is set.
            Assert.Equal((compra.ChaveAcesso, 70M, 0M), (lida.ChaveAcesso, lida.TotalCompra, lida.TotalPago));
            // The financial entry carries the note number as its document.
            Assert.Equal("0000000321", _banco.Consultar<IFinanceiroRepository, Financeiro>(r => r.RetornarFinanceiroPorLancamentoId(lida.LancamentoId)).Documento);
            var itens = _banco.Consultar<ICompraApplicationService, List<ProdutoVisualizaViewModel>>(s => s.RecuperarProdutosDaCompra(compra.Id));
            // Ordering by price puts the 4.00 line with quantity 10 before the 6.00 line with
            // quantity 5.
            Assert.Equal(new[] { 10M, 5M }, itens.OrderBy(x => x.Preco).Select(x => x.Quantidade));
            // The products start with no stock, so product1 holds 10 units at cost 4 after the
            // purchase.
            Assert.Equal((10M, 4M), (Produto(produto1).Estoque.Estoque, Produto(produto1).Estoque.PrecoCusto));
            // The purchase makes the issuer a supplier of its products, as the product list shows.
            var listado = _banco.Consultar<IProdutoApplicationService, List<ProdutoViewModel>>(s => s.RecuperarTodos().ToList()).Single(x => x.Id == produto2);
            Assert.Equal(compra.Fornecedor.Pessoa.Nome, Assert.Single(listado.Fornecedores).Nome);

            // Sale price 15 over the cost 4 of this purchase.
            var conferencia = _banco.Consultar<ICompraApplicationService, List<CompraProdutoPrecoVendaConferenciaViewModel>>(s => s.ObterProdutosPrecoVendaConferencia(compra.Id));
            // (15 − 4) / 4 × 100 = 275.
            Assert.Equal(275M, conferencia.Single(x => x.ProdutoId == produto1).Tabelas.Single().Markup);
            var vinculados = _banco.Consultar<ICompraApplicationService, List<CompraItemVinculadoViewModel>>(s => s.CompraItemVinculado(new CompraItemVinculadoFiltroViewModel { EmpresaId = 1, FornecedorId = compra.Fornecedor.Id }));
            // Ordered, because the order of the returned links is not fixed.
            Assert.Equal(new[] { "A1", "B2" }, vinculados.Select(x => x.CodigoProdutoFornecedor).OrderBy(x => x));
            var analise = _banco.Consultar<ICompraApplicationService, List<AnaliseCompraItemViewModel>>(s => s.AnaliseCompra(new AnaliseCompraFiltroViewModel { EmpresaId = 1, FornecedorId = compra.Fornecedor.Id }));
            Assert.Equal(new[] { produto1, produto2 }.OrderBy(x => x), analise.Select(x => x.ProdutoId).OrderBy(x => x));

            // Once the first link is removed, a second read finds that item by its barcode only.
            Assert.Empty(_banco.Executar<ICompraApplicationService>(s => s.RemoverVinculoProdutoFornecedor(new VincularProdutoFornecedorViewModel { FornecedorId = compra.Fornecedor.Id, CodigoProdutoFornecedor = "A1" })).Mensagens());
            var xml = new XmlDocument();
            // The stored XML is reloaded and read again; this read inserts nothing.
            xml.LoadXml(compra.Xml);
            var relida = _banco.Consultar<ICompraApplicationService, CompraViewModel>(s => s.LeituraXml(xml));
            // A remaining supplier-code link takes precedence for B2, while A1, with its link
            // removed, falls back to the barcode.
            Assert.Equal(new[] { EStatusProdutoCompraXml.IdentificadoCodigoBarra, EStatusProdutoCompraXml.IdentificadoCodigoFornecedor }, relida.Produtos.Select(x => x.StatusProdutoXml));

            Assert.Empty(_banco.Executar<ICompraApplicationService>(s => s.EliminarPorId(compra.Id)).Mensagens());
            Assert.Empty(_banco.Consultar<ICompraApplicationService, List<CompraConsultaViewModel>>(s => s.Consultar(new CompraConsultaFiltroViewModel { FornecedorId = compra.Fornecedor.Id })));
            // Deleting the purchase takes product2's 5 units back to 0 and removes the financial
            // entry of the purchase's lancamento.
            Assert.Equal(0, Produto(produto2).Estoque.Estoque);
            Assert.Null(_banco.Consultar<IFinanceiroRepository, Financeiro>(r => r.RetornarFinanceiroPorLancamentoId(lida.LancamentoId)));
        }

        [Fact]
        public void Compra_vincula_os_codigos_e_a_de_chave_ja_lancada_a_desconhecida_e_o_periodo_invertido_notificam()
        {
            var (_, _, compra) = LerCompra(_banco);
            compra.Produtos.ForEach(x => x.FiscalNaturezaId = FiscalNatureza.Factory.CompraId());
            // This test adds no link itself, so the link found below comes from InserirCompra.
            Assert.Empty(_banco.Executar<ICompraApplicationService>(s => s.InserirCompra(compra)).Mensagens());
            // The lines' supplier codes are linked by the insert itself.
            Assert.NotNull(_banco.Consultar<IProdutoRepository, object>(r => r.RecuperarPorCodigoProdutoFornecedor("A1", compra.Fornecedor.Id)));

            // A fresh read with a new supplier and new products but the first purchase's access
            // key.
            var (_, _, repetida) = LerCompra(_banco, compra.ChaveAcesso);
            repetida.Produtos.ForEach(x => x.FiscalNaturezaId = FiscalNatureza.Factory.CompraId());
            Assert.Contains("Erro: Já existe uma compra com a mesma chave de acesso lançada!", _banco.Executar<ICompraApplicationService>(s => s.InserirCompra(repetida)).Mensagens());
            // The rejected purchase is not stored under its new supplier.
            Assert.Empty(_banco.Consultar<ICompraApplicationService, List<CompraConsultaViewModel>>(s => s.Consultar(new CompraConsultaFiltroViewModel { FornecedorId = repetida.Fornecedor.Id })));

            Assert.Contains("Erro: Código de compra não localizado!", _banco.Executar<ICompraApplicationService>(s => s.EliminarPorId(Guid.NewGuid())).Mensagens());
            // Starts today and ends yesterday: an inverted range.
            var filtro = new CompraConsultaFiltroViewModel { DataNotaInicial = DateTime.Today, DataNotaFinal = DateTime.Today.AddDays(-1) };
            // The assert inside the lambda also requires Consultar to return null alongside the
            // notification.
            Assert.Contains("DataNotaInicial: A data inicial de notas não pode ser maior que a final.", _banco.Executar<ICompraApplicationService>(s => Assert.Null(s.Consultar(filtro))).Mensagens());
        }
    }
}
