/*
 * Drives consignment operations for a customer and an employee created per test instance, then
 * checks the customer's lent balance through Saldo and the product's stock through EstoqueAtual.
 * Lending moves units out of stock into the balance and returns reverse that. A sale spends
 * balance while recording a regular sale with its payment. Rejected operations are checked by
 * their notification text and by balance and stock staying as they were.
 */
using DRAMEREL.ApplicationService.Interfaces.ControleCondicional;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.ControleCondicional;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.ControleCondicional.Enums;
using DRAMEREL.Tests.Banco;
using Xunit;
using static DRAMEREL.Tests.Vendas.VendasDeTeste;

namespace DRAMEREL.Tests.Vendas
{
    /// <summary>
    /// Consignment (ICondicionalApplicationService): goods lent to a customer, returned or sold.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class CondicionalTests
    {
        private readonly BancoFixture _fixture;
        private readonly Guid _clienteId;
        private readonly Guid _funcionarioId;

        public CondicionalTests(BancoFixture fixture)
        {
            _fixture = fixture;
            // xUnit builds a new instance for each test, so every test works with its own customer
            // and employee, and Saldo sees only that test's operations.
            _clienteId = NovoCliente(fixture);
            _funcionarioId = NovoFuncionario(fixture);
        }

        private List<string> Executar(Action<ICondicionalApplicationService> chamada) => _fixture.Executar(chamada).Textos().ToList();

        /// <summary>
        /// Balance per product for the customer; products returned or sold down to zero are absent,
        /// which is why a fully settled customer gives an empty dictionary.
        /// </summary>
        private Dictionary<Guid, decimal> Saldo() => _fixture.Consultar<ICondicionalApplicationService, List<CondicionalItemViewModel>>(s => s.RecuperarSaldoCliente(_clienteId, LoginCache.Empresa.Id)).ToDictionary(x => x.ProdutoId, x => x.Quantidade);

        /// <summary>
        /// Builds an unsaved operation of the given kind for this customer, with one item per
        /// product and quantity pair.
        /// </summary>
        private CondicionalViewModel Operacao(EOperacaoCondicional operacao, params (Guid produtoId, decimal quantidade)[] itens) => new CondicionalViewModel
        {
            ClienteId = _clienteId,
            FuncionarioId = _funcionarioId,
            UsuarioId = LoginCache.UsuarioId,
            EmpresaId = LoginCache.Empresa.Id,
            Operacao = operacao,
            Itens = itens.Select(x => new CondicionalItemViewModel { ProdutoId = x.produtoId, Quantidade = x.quantidade }).ToList()
        };

        [Fact]
        public void Inclusao_leva_os_itens_ao_saldo_do_cliente_e_tira_do_estoque()
        {
            var produto1 = NovoProduto(_fixture);
            var produto2 = NovoProduto(_fixture);
            var inclusao = Operacao(EOperacaoCondicional.Inclusao, (produto1, 3), (produto2, 1));

            Assert.Empty(Executar(s => s.IncluirOperacao(inclusao)));

            Assert.Equal(new Dictionary<Guid, decimal> { [produto1] = 3, [produto2] = 1 }, Saldo());
            // The new product's stock falls by the 3 units lent and ends at -3.
            Assert.Equal(-3m, EstoqueAtual(_fixture, produto1));
            Assert.Equal(2, _fixture.Consultar<ICondicionalApplicationService, int>(s => s.RecuperarProdutosOperacaoPorCondicionalId(inclusao.Id).Count));
        }

        /// <summary>
        /// A sale of 2 of the 3 units lent of a product, paid in cash.
        /// </summary>
        private CondicionalViewModel VendaCondicional(Guid produtoId)
        {
            CaixaAberto(_fixture);
            Assert.Empty(Executar(s => s.IncluirOperacao(Operacao(EOperacaoCondicional.Inclusao, (produtoId, 3)))));
            var venda = Operacao(EOperacaoCondicional.Venda, (produtoId, 2));
            venda.Venda = Venda(_funcionarioId, _clienteId, Item(produtoId, 2));
            venda.Venda.AdicionarPagamento(Dinheiro(30));
            return venda;
        }

        [Fact]
        public void Venda_com_devolucao_do_restante_zera_o_saldo_e_gera_a_venda()
        {
            var produtoId = NovoProduto(_fixture);
            var venda = VendaCondicional(produtoId);
            // The remaining unit is returned in the same call: 3 lent - 2 sold - 1 returned leaves
            // no balance, and stock rises from -3 to -2.
            venda.OperacaoRestante = Operacao(EOperacaoCondicional.Devolucao, (produtoId, 1));

            Assert.Empty(Executar(s => s.IncluirOperacao(venda)));

            Assert.Empty(Saldo());
            Assert.Equal(-2m, EstoqueAtual(_fixture, produtoId));
            Assert.Equal(30m, _fixture.Consultar<IVendaApplicationService, decimal>(s => s.VisualizarVenda(venda.Venda.Id).PagamentoDinheiro));
        }

        [Fact]
        public void Venda_da_condicional_eliminada_devolve_o_saldo()
        {
            var produtoId = NovoProduto(_fixture);
            var venda = VendaCondicional(produtoId);
            Assert.Empty(Executar(s => s.IncluirOperacao(venda)));
            Assert.Equal(1m, Saldo()[produtoId]);

            // Eliminating the sale puts its 2 units back into the consignment balance (1 + 2 = 3)
            // rather than into stock, which stays at -3.
            Assert.Empty(_fixture.Executar<IVendaApplicationService>(s => s.Eliminar(venda.Venda.Id)).Textos());

            Assert.Equal(3m, Saldo()[produtoId]);
            Assert.Equal(-3m, EstoqueAtual(_fixture, produtoId));
        }

        [Fact]
        public void Devolucao_acima_do_saldo_notifica_e_nao_grava()
        {
            var produtoId = NovoProduto(_fixture);
            Assert.Empty(Executar(s => s.IncluirOperacao(Operacao(EOperacaoCondicional.Inclusao, (produtoId, 1)))));

            // Returning 2 against a balance of 1 is refused; the message is matched by its ending
            // only.
            Assert.Contains(Executar(s => s.IncluirOperacao(Operacao(EOperacaoCondicional.Devolucao, (produtoId, 2)))), x => x.EndsWith("Saldo do produto insuficiente para a operação!"));

            Assert.Equal(1m, Saldo()[produtoId]);
            Assert.Equal(-1m, EstoqueAtual(_fixture, produtoId));
        }

        [Fact]
        public void Estorno_so_da_ultima_operacao_do_cliente()
        {
            var produtoId = NovoProduto(_fixture);
            var primeira = Operacao(EOperacaoCondicional.Inclusao, (produtoId, 2));
            var segunda = Operacao(EOperacaoCondicional.Devolucao, (produtoId, 1));
            Assert.Empty(Executar(s => s.IncluirOperacao(primeira)));
            Assert.Empty(Executar(s => s.IncluirOperacao(segunda)));

            // The first operation is refused while the return after it still stands. Reversing the
            // return restores the balance to 2 and the stock to -2, after which the inclusion can
            // be reversed, leaving no balance and stock back at 0.
            Assert.Contains("Erro: Operação de condicional não é a ultima lançada para o cliente!", Executar(s => s.EstornarOperacao(primeira.Id)));
            Assert.Empty(Executar(s => s.EstornarOperacao(segunda.Id)));
            Assert.Equal(2m, Saldo()[produtoId]);
            Assert.Equal(-2m, EstoqueAtual(_fixture, produtoId));

            Assert.Empty(Executar(s => s.EstornarOperacao(primeira.Id)));
            Assert.Empty(Saldo());
            Assert.Equal(0m, EstoqueAtual(_fixture, produtoId));
        }
    }
}
