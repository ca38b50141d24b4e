using DRAMEREL.ApplicationService.Interfaces.CaixaDiario;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ContaCliente;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Valores;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Valores.Commands.Caixa;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Caixa
{
    /// <summary>
    /// Data the register, receivable and cheque tests start from: a shift of their own, opened by a
    /// new employee, and a new customer, so that sums read back hold only what the test made.
    /// </summary>
    public static class Movimento
    {
        /// <summary>
        /// The open shift of the login's register ("CAIXA 01"), the one calls book into.
        /// </summary>
        public static Guid TurnoAtual(BancoFixture fixture) =>
            fixture.Consultar<ICaixaRepository, Guid>(r => r.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId).Id);

        private static void FecharTurnoAtual(BancoFixture fixture)
        {
            var aberturaId = TurnoAtual(fixture);
            Assert.Empty(fixture.Executar<ICaixaApplicationService>(s => s.FecharCaixa(new CaixaFechamentoViewModel { CaixaAberturaId = aberturaId, DataFechamento = DateTime.Now })));
        }

        /// <summary>
        /// A new shift of the login's register, opened by a new employee once the shift in course is
        /// closed, so that the register keeps one open shift and it holds only what the test makes.
        /// </summary>
        public static (Guid AberturaId, Guid FuncionarioId) AbrirTurno(BancoFixture fixture)
        {
            FecharTurnoAtual(fixture);
            return NovoTurno(fixture);
        }

        private static (Guid AberturaId, Guid FuncionarioId) NovoTurno(BancoFixture fixture)
        {
            var funcionario = new FuncionarioViewModel { Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("OPERADOR"), CpfCnpj = Documentos.NovoCpf() } };
            Assert.Empty(fixture.Executar<IFuncionarioApplicationService>(s => s.Inserir(funcionario)));
            Assert.Empty(fixture.Executar<ICaixaApplicationService>(s => s.AbrirCaixa(new CaixaAberturaViewModel { CaixaId = LoginCache.CaixaId, FuncionarioId = funcionario.Pessoa.Id, DataAbertura = DateTime.Now })));
            return (TurnoAtual(fixture), funcionario.Pessoa.Id);
        }

        /// <summary>
        /// Runs the calls while the login's register has no open shift, then opens a new one.
        /// </summary>
        public static void SemTurnoAberto(BancoFixture fixture, Action chamadas)
        {
            FecharTurnoAtual(fixture);
            try
            {
                chamadas();
            }
            finally
            {
                NovoTurno(fixture);
            }
        }

        /// <summary>
        /// A customer is keyed by its person's id.
        /// </summary>
        public static Guid NovoCliente(BancoFixture fixture)
        {
            var cliente = new ClienteViewModel { Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("CLIENTE"), CpfCnpj = Documentos.NovoCpf() } };
            Assert.Empty(fixture.Executar<IClienteApplicationService>(s => s.Inserir(cliente)));
            return cliente.Pessoa.Id;
        }

        public static void LancarConta(BancoFixture fixture, Guid clienteId, decimal valor, int dias) =>
            Assert.Empty(fixture.Executar<IFinanceiroApplicationService>(s => s.IncluirLancamentoManualContaCliente(new ContaClientePendenteIncluirViewModel { ClienteId = clienteId, DataVencimento = DateTime.Today.AddDays(dias), Valor = valor, Observacao = "CONTA " + valor })));

        public static List<FinanceiroPendenteViewCommand> Pendentes(BancoFixture fixture, Guid clienteId) =>
            fixture.Consultar<IFinanceiroApplicationService, List<FinanceiroPendenteViewCommand>>(s => s.ValoresPendentesDoCliente(clienteId, false));

        public static PagamentoViewModel Cheque(decimal valor, string numero)
        {
            var pagamento = new PagamentoViewModel(ETipoPagamento.Cheque) { Valor = valor };
            pagamento.Cheque.Banco = "1";
            pagamento.Cheque.Numero = numero;
            pagamento.Cheque.Emitente = Documentos.NomeUnico("EMITENTE");
            pagamento.Cheque.Cpf = Documentos.NovoCpf();
            pagamento.Cheque.DataVencimento = DateTime.Today.AddDays(5);
            return pagamento;
        }

        /// <summary>
        /// The customer's pending values paid at the register with the payments given.
        /// </summary>
        public static RecebimentoClienteViewModel Recebimento(Guid clienteId, List<FinanceiroPendenteViewCommand> vencimentos, params PagamentoViewModel[] pagamentos)
        {
            var recebimento = new RecebimentoClienteViewModel(clienteId, vencimentos) { LancamentoId = Guid.NewGuid() };
            foreach (var pagamento in pagamentos)
                recebimento.AdicionarPagamento(pagamento);
            return recebimento;
        }

        public static List<CaixaValorViewCommand> ValoresEmCaixa(BancoFixture fixture, Guid aberturaId) =>
            fixture.Consultar<ICaixaApplicationService, List<CaixaValorViewCommand>>(s => s.ValoresEmCaixa(aberturaId));
    }
}
