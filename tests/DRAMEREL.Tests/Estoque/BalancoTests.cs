/*
 * Walks a stock count through its life against the shared database: the count is inserted,
 * sections are added to it by BalancoId, numbered counts to each section by BalancoSecaoId, and
 * operations holding product quantities to each count by BalancoSecaoContagemId. The count is then
 * closed with FecharBalanco and applied with ConcluirBalanco, and the test reads stock through
 * EstoqueDeTeste. These steps must run in that order, because each row points to the one made
 * before it. The last test checks that a second open count, a section beyond the declared number
 * and concluding before closing are each refused with a notification.
 */
using DRAMEREL.ApplicationService.Interfaces.ControleBalanco;
using DRAMEREL.ApplicationService.Interfaces.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.ControleBalanco;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.ControleBalanco.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Estoque
{
    /// <summary>
    /// Each test leaves no count open, since a company holds one open count at a time.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class BalancoTests
    {
        /// <summary>
        /// Comes from the xUnit collection, so every test class in BancoCollection shares one
        /// fixture and one database.
        /// </summary>
        private readonly BancoFixture _fixture;

        public BalancoTests(BancoFixture fixture)
        {
            _fixture = fixture;
            // Fails every test at once when the fixture's own setup left notifications, rather
            // than letting each test fail further on.
            Assert.Empty(fixture.NotificacoesInicio.Mensagens());
        }

        /// <summary>
        /// Gives each count a fresh Id, so a test can tell its own count apart in what Conferencia
        /// returns. secoes and contagens declare how many sections and counts the count allows:
        /// with secoes = 1, section number 2 is refused further down.
        /// </summary>
        private BalancoViewModel NovoBalanco(int secoes, int contagens) => new BalancoViewModel
        {
            Id = Guid.NewGuid(),
            UsuarioId = LoginCache.UsuarioId,
            EmpresaId = LoginCache.Empresa.Id,
            QuantidadeSecoes = secoes,
            QuantidadeContagens = contagens
        };

        [Fact]
        public void Balanco_concluido_deixa_no_estoque_a_quantidade_contada()
        {
            var produtoId = EstoqueDeTeste.NovoProduto(_fixture);
            // An entry of 10 units gives the stock that the counted quantity must later replace.
            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Inserir(EstoqueDeTeste.Movimentacao(EFiscalTipoOperacao.Entrada, produtoId, 10))).Mensagens());

            var balanco = NovoBalanco(1, 1);
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.InserirBalanco(balanco)).Mensagens());
            // Conferencia takes no id and returns the company's open count, so the asserts below
            // prove the count just inserted is the open one.
            var conferencia = _fixture.Consultar<IBalancoApplicationService, BalancoConferenciaViewModel>(s => s.Conferencia());
            Assert.Equal(balanco.Id, conferencia.Id);
            Assert.Equal(EBalancoStatus.Aberto, conferencia.Status);

            var secao = new BalancoSecaoViewModel { Id = Guid.NewGuid(), BalancoId = balanco.Id, NumeroSecao = 1 };
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.InserirSecao(secao)).Mensagens());
            var contagem = new BalancoSecaoContagemViewModel { Id = Guid.NewGuid(), BalancoSecaoId = secao.Id, FuncionarioId = LoginCache.FuncionarioId, NumeroContagem = 1 };
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.InserirContagem(contagem)).Mensagens());

            // Two batches of one product are summed: 4 + 3 counted against 10 in stock.
            foreach (var quantidade in new[] { 4m, 3m })
            {
                var operacao = new BalancoSecaoContagemOperacaoViewModel { BalancoSecaoContagemId = contagem.Id, UsuarioId = LoginCache.UsuarioId, EmpresaId = LoginCache.Empresa.Id };
                operacao.Itens.Add(new BalancoSecaoContagemOperacaoItemViewModel { ProdutoId = produtoId, Quantidade = quantidade });
                Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.InserirContagemOperacao(operacao)).Mensagens());
            }

            // Closing leaves no open count, so Conferencia returns null, and it does not touch
            // stock: the product still reads 10.
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.FecharBalanco(balanco.Id)).Mensagens());
            Assert.Null(_fixture.Consultar<IBalancoApplicationService, BalancoConferenciaViewModel>(s => s.Conferencia()));
            Assert.Equal(10m, EstoqueDeTeste.Estoque(_fixture, produtoId));

            // Concluding applies the count: stock becomes the counted 4 + 3 = 7. It is not 10 + 7
            // = 17 or 10 − 7 = 3, so the counted total replaces the stock.
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.ConcluirBalanco(balanco.Id)).Mensagens());
            Assert.Equal(7m, EstoqueDeTeste.Estoque(_fixture, produtoId));
        }

        /// <summary>
        /// Records one count of a section, numbered numeroContagem, holding one operation with a
        /// single item. Calling it twice for the same section with numbers 1 and 2 makes a recount.
        /// </summary>
        private void Contar(Guid secaoId, int numeroContagem, Guid produtoId, decimal quantidade)
        {
            var contagem = new BalancoSecaoContagemViewModel { Id = Guid.NewGuid(), BalancoSecaoId = secaoId, FuncionarioId = LoginCache.FuncionarioId, NumeroContagem = numeroContagem };
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.InserirContagem(contagem)).Mensagens());
            var operacao = new BalancoSecaoContagemOperacaoViewModel { BalancoSecaoContagemId = contagem.Id, UsuarioId = LoginCache.UsuarioId, EmpresaId = LoginCache.Empresa.Id };
            operacao.Itens.Add(new BalancoSecaoContagemOperacaoItemViewModel { ProdutoId = produtoId, Quantidade = quantidade });
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.InserirContagemOperacao(operacao)).Mensagens());
        }

        [Fact]
        public void Balanco_com_recontagem_usa_a_ultima_contagem_de_cada_secao()
        {
            var produtoA = EstoqueDeTeste.NovoProduto(_fixture);
            var produtoB = EstoqueDeTeste.NovoProduto(_fixture);
            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Inserir(EstoqueDeTeste.Movimentacao(EFiscalTipoOperacao.Entrada, produtoA, 10))).Mensagens());
            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Inserir(EstoqueDeTeste.Movimentacao(EFiscalTipoOperacao.Entrada, produtoB, 10))).Mensagens());

            // Declares two sections and up to two counts in each, which the recounts below need.
            var balanco = NovoBalanco(2, 2);
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.InserirBalanco(balanco)).Mensagens());
            var secao1 = new BalancoSecaoViewModel { Id = Guid.NewGuid(), BalancoId = balanco.Id, NumeroSecao = 1 };
            var secao2 = new BalancoSecaoViewModel { Id = Guid.NewGuid(), BalancoId = balanco.Id, NumeroSecao = 2 };
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.InserirSecao(secao1)).Mensagens());
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.InserirSecao(secao2)).Mensagens());

            // Section 1 is counted twice, 5 and then 7, while section 2 is counted once with 3.
            // Product A therefore ends at 7 and not 12, because only the last count of a section
            // is applied. Product B ends at 3.
            Contar(secao1.Id, 1, produtoA, 5);
            Contar(secao1.Id, 2, produtoA, 7);
            Contar(secao2.Id, 1, produtoB, 3);

            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.FecharBalanco(balanco.Id)).Mensagens());
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.ConcluirBalanco(balanco.Id)).Mensagens());
            Assert.Equal(7m, EstoqueDeTeste.Estoque(_fixture, produtoA));
            Assert.Equal(3m, EstoqueDeTeste.Estoque(_fixture, produtoB));
        }

        [Fact]
        public void Segundo_balanco_aberto_e_secao_acima_do_limite_sao_recusados()
        {
            var balanco = NovoBalanco(1, 1);
            Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.InserirBalanco(balanco)).Mensagens());

            // The finally block closes the count even when an assert inside fails.
            try
            {
                var outro = NovoBalanco(1, 1);
                // StartsWith accepts the message even when more text follows it.
                Assert.Contains(_fixture.Executar<IBalancoApplicationService>(s => s.InserirBalanco(outro)),
                    x => x.Value.StartsWith("Existe outro balanço aberto para esta empresa."));
                // The refused insert leaves the first count as the open one.
                Assert.Equal(balanco.Id, _fixture.Consultar<IBalancoApplicationService, BalancoConferenciaViewModel>(s => s.Conferencia()).Id);

                // Section number 2 exceeds the QuantidadeSecoes of 1 that NovoBalanco(1, 1)
                // declared.
                var secao = new BalancoSecaoViewModel { Id = Guid.NewGuid(), BalancoId = balanco.Id, NumeroSecao = 2 };
                Assert.Contains(_fixture.Executar<IBalancoApplicationService>(s => s.InserirSecao(secao)),
                    x => x.Value.Contains("A seção 2 não pode ser registrada."));

                // A count is closed before it is concluded.
                Assert.Contains(_fixture.Executar<IBalancoApplicationService>(s => s.ConcluirBalanco(balanco.Id)),
                    x => x.Value == "Balanço não consta como fechado!");
            }
            finally
            {
                Assert.Empty(_fixture.Executar<IBalancoApplicationService>(s => s.FecharBalanco(balanco.Id)).Mensagens());
            }
        }
    }
}
