/*
 * Stores quotes through the quote service as sale view models and checks them through several
 * reads: the filtered listing, the reload, the product list and the print layout. Each test builds
 * its own quote with NovoOrcamento, then updates it, eliminates it or turns it into a sale. Existe
 * asks the repository directly whether the quote is still stored.
 */
using DRAMEREL.ApplicationService.Interfaces.ControleOrcamento;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.ControleOrcamento;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.ControleOrcamento.Repositories;
using DRAMEREL.Tests.Banco;
using Xunit;
using static DRAMEREL.Tests.Vendas.VendasDeTeste;

namespace DRAMEREL.Tests.Vendas
{
    /// <summary>
    /// Quotes (IOrcamentoApplicationService), kept on the sale view model.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class OrcamentoTests
    {
        private readonly BancoFixture _fixture;

        public OrcamentoTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        private List<string> Executar(Action<IOrcamentoApplicationService> chamada) => _fixture.Executar(chamada).Textos().ToList();

        private T Consultar<T>(Func<IOrcamentoApplicationService, T> consulta) => _fixture.Consultar(consulta);

        /// <summary>
        /// Reads the repository instead of the service, so an eliminated quote shows as absent.
        /// </summary>
        private bool Existe(Guid orcamentoId) => _fixture.Consultar<IOrcamentoRepository, bool>(r => r.RecuperarPorId(orcamentoId) != null);

        /// <summary>
        /// A stored quote of two items (2 x 15 and 1 x 20) by a new employee to a new customer, with
        /// a remark unless told otherwise.
        /// </summary>
        private VendaViewModel NovoOrcamento(bool comObservacao = true)
        {
            // The two items come to 50 in total, the figure later checked in the listing and the
            // print.
            var orcamento = Venda(NovoFuncionario(_fixture), NovoCliente(_fixture), Item(NovoProduto(_fixture), 2), Item(NovoProduto(_fixture), 1, 20));
            if (comObservacao)
                orcamento.VendaObservacao = new VendaObservacaoViewModel { Observacao = "ENTREGAR NA OBRA" };
            Assert.Empty(Executar(s => s.Inserir(orcamento)));
            return orcamento;
        }

        [Fact]
        public void Orcamento_com_dois_itens_gravado_consultado_e_impresso()
        {
            var orcamento = NovoOrcamento();

            // Filtering by today and by the quote's new employee leaves only this quote.
            var consulta = Consultar(s => s.Consulta(new OrcamentoFiltroViewModel { DataInicial = DateTime.Today, DataFinal = DateTime.Today, FuncionarioId = orcamento.FuncionarioId }));
            Assert.Equal(50m, Assert.Single(consulta).TotalLiquido);
            var lido = Consultar(s => s.ObterPorId(orcamento.Id));
            // The reload exposes the quote's id as OrcamentoId and keeps the items in the order
            // they were inserted.
            Assert.Equal(orcamento.Id, lido.OrcamentoId);
            Assert.Equal(new[] { 2m, 1m }, lido.Produtos.Select(x => x.Quantidade));
            Assert.Equal(2, Consultar(s => s.RecuperarProdutosDoOrcamento(orcamento.Id)).Count);
            var impressao = Consultar(s => s.ImpressaoOrcamento(orcamento.Id));
            Assert.Equal("ENTREGAR NA OBRA", impressao.Observacao);
            Assert.Equal(50m, impressao.Itens.Sum(x => x.TotalLiquido));
        }

        [Fact]
        public void Orcamento_sem_observacao_atualizado_troca_os_itens_e_o_eliminado_some()
        {
            var orcamento = NovoOrcamento(comObservacao: false);
            var lido = Consultar(s => s.ObterPorId(orcamento.Id));
            // Dropping the first item leaves the 1 x 20 item; at quantity 4 it totals 80.
            lido.Produtos.RemoveAt(0);
            lido.Produtos[0].Quantidade = 4;

            Assert.Empty(Executar(s => s.Atualizar(lido)));
            Assert.Equal(80m, Consultar(s => s.ImpressaoOrcamento(orcamento.Id)).Itens.Single().TotalLiquido);

            Assert.Empty(Executar(s => s.Eliminar(orcamento.Id)));
            Assert.False(Existe(orcamento.Id));
        }

        [Fact]
        public void Venda_feita_do_orcamento_o_elimina()
        {
            CaixaAberto(_fixture);
            var orcamento = NovoOrcamento();
            var venda = Consultar(s => s.ObterPorId(orcamento.Id));
            // The reloaded quote becomes a sale with a new lancamento, an empty coupon and a unit
            // stock factor of 1 on each product, and it is paid 50 in cash.
            venda.LancamentoId = Guid.NewGuid();
            venda.Cupom = "";
            venda.Produtos.ForEach(x => x.FatorEstoqueUnitario = 1);
            venda.AdicionarPagamento(Dinheiro(50));

            Assert.Empty(_fixture.Executar<IVendaApplicationService>(s => s.Inserir(venda)).Textos());

            // Storing the sale removes the quote, and the first product's 2 units lower its stock
            // to -2.
            Assert.False(Existe(orcamento.Id));
            Assert.Equal(-2m, EstoqueAtual(_fixture, venda.Produtos[0].ProdutoId));
        }
    }
}
