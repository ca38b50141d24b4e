/*
 * Tests bank deposits made from the login's register into a new bank account for each test,
 * checked through the account's statement. CaixaAbertoEConta reuses the register's open shift or
 * opens one, creates the account and returns both Ids. Extrato reads the account's entries. One
 * test deposits cash, finds a single unreconciled entry and switches it to manual reconciliation.
 * The other sends a zero deposit and expects a notification and an empty statement.
 */
using DRAMEREL.ApplicationService.Interfaces.CaixaDiario;
using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Bancario;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Estoque
{
    /// <summary>
    /// Deposits from the register of the login into a bank account of the test's own, read back in
    /// the account's statement.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ValoresBancariosTests
    {
        private readonly BancoFixture _fixture;

        public ValoresBancariosTests(BancoFixture fixture)
        {
            _fixture = fixture;
            Assert.Empty(fixture.NotificacoesInicio.Mensagens());
        }

        private (Guid caixaAberturaId, Guid contaBancoId) CaixaAbertoEConta()
        {
            // The register of the login, opened once for the run.
            var caixaAbertura = _fixture.Consultar<ICaixaApplicationService, List<CaixaAbertoViewModel>>(s => s.CaixasAbertos(LoginCache.Empresa.Id)).FirstOrDefault(x => x.CaixaId == LoginCache.CaixaId);
            // Opens shift 1 with the login's employee only when the register has no open shift;
            // otherwise the existing shift, possibly opened elsewhere, is used.
            if (caixaAbertura == null)
            {
                var abertura = new CaixaAberturaViewModel { CaixaId = LoginCache.CaixaId, FuncionarioId = LoginCache.FuncionarioId, DataAbertura = DateTime.Now, Turno = 1 };
                Assert.Empty(_fixture.Executar<ICaixaApplicationService>(s => s.AbrirCaixa(abertura)).Mensagens());
                caixaAbertura = Assert.Single(_fixture.Consultar<ICaixaApplicationService, List<CaixaAbertoViewModel>>(s => s.CaixasAbertos(LoginCache.Empresa.Id)), x => x.CaixaId == LoginCache.CaixaId);
            }

            // Takes the first bank table listed, so at least one must exist in the database.
            var tabela = _fixture.Consultar<IContaBancoApplicationService, List<ContaBancoTabelaViewModel>>(s => s.RecuperarTodasContaBancoTabelas()).First();
            // A new account on each call means each test's statement holds only its own entries,
            // which is what makes Assert.Single and Assert.Empty hold.
            var conta = new ContaBancoViewModel { Id = Guid.NewGuid(), ContaBancoTabelaId = tabela.Id, NumeroConta = "12345", Agencia = "0001", Cedente = "CEDENTE " + ProdutosDeTeste.Sufixo(), Ativo = true, EmpresaId = LoginCache.Empresa.Id };
            Assert.Empty(_fixture.Executar<IContaBancoApplicationService>(s => s.Incluir(conta)).Mensagens());

            return (caixaAbertura.Id, conta.Id);
        }

        /// <summary>
        /// Empty periods are passed for both the entry and due dates; the tests rely on this
        /// returning every entry of the account.
        /// </summary>
        private List<ExtratoContaViewModel> Extrato(Guid contaBancoId) =>
            _fixture.Consultar<IBancoApplicationService, List<ExtratoContaViewModel>>(s => s.Extrato(new BancoValorFiltroViewModel { BancoContaId = contaBancoId, Lancamento = new PeriodoDataViewModel(), Vencimento = new PeriodoDataViewModel() }));

        [Fact]
        public void Deposito_aparece_no_extrato_e_a_conciliacao_muda_seu_status()
        {
            var (caixaAberturaId, contaBancoId) = CaixaAbertoEConta();

            var deposito = new DepositoSaqueViewModel { CaixaAberturaId = caixaAberturaId, ContaBancoId = contaBancoId, TotalDinheiro = 100, Observacao = "DEPÓSITO DE TESTE" };
            Assert.Empty(_fixture.Executar<IBancoApplicationService>(s => s.DepositarSacar(deposito)).Mensagens());

            // Exactly one entry is expected, the deposit, since the account is new.
            var lancamento = Assert.Single(Extrato(contaBancoId));
            Assert.Equal(contaBancoId, lancamento.ContaBancoId);
            Assert.Equal(EStatusBancario.SemConciliacao, lancamento.Status);

            // The status change takes a list of entry Ids, here only the deposit's.
            var status = new BancoValorAlterarStatusViewModel { Status = EStatusBancario.ConciliacaoManual, FinanceiroValorBancoIds = new List<Guid> { lancamento.Id } };
            Assert.Empty(_fixture.Executar<IBancoApplicationService>(s => s.AtualizarStatus(status)).Mensagens());
            Assert.Equal(EStatusBancario.ConciliacaoManual, Assert.Single(Extrato(contaBancoId)).Status);
        }

        [Fact]
        public void Deposito_sem_valor_deixa_notificacao_e_nada_no_extrato()
        {
            var (caixaAberturaId, contaBancoId) = CaixaAbertoEConta();

            var notificacoes = _fixture.Executar<IBancoApplicationService>(s => s.DepositarSacar(new DepositoSaqueViewModel { CaixaAberturaId = caixaAberturaId, ContaBancoId = contaBancoId, TotalDinheiro = 0 }));

            // The zero amount is refused under the TotalDinheiro key.
            Assert.Contains(notificacoes, x => x.Key == "TotalDinheiro");
            Assert.Empty(Extrato(contaBancoId));
        }
    }
}
