/*
 * Tests cheque lookup and return. Each test builds a shift of its own in which a bill of 100 is
 * paid with cheques of 60 and 40, and every query filters by that shift's id, so cheques from
 * other tests do not show up. Devolver receives the very list returned by Consultar, and the
 * cheques it accepts are then listed under the Devolvido filter.
 */
using DRAMEREL.ApplicationService.Interfaces.Cheques;
using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels.Cheques;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Caixa
{
    /// <summary>
    /// Cheques received at the register: query, details of one cheque, return.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ChequeTests
    {
        private readonly BancoFixture _fixture;

        public ChequeTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        private List<ChequeConsultaViewModel> Consultar(ChequeFiltroViewModel filtro) =>
            _fixture.Consultar<IChequeApplicationService, List<ChequeConsultaViewModel>>(s => s.Consultar(filtro));

        /// <summary>
        /// A customer's bill of 100 paid with two cheques, 60 and 40, at a register of its own.
        /// </summary>
        private Guid AberturaComDoisCheques()
        {
            // The shift must be open before the receipt, or the receipt is refused.
            var caixa = Movimento.AbrirTurno(_fixture);
            var clienteId = Movimento.NovoCliente(_fixture);
            Movimento.LancarConta(_fixture, clienteId, 100, 10);
            var recebimento = Movimento.Recebimento(clienteId, Movimento.Pendentes(_fixture, clienteId), Movimento.Cheque(60, "123456"), Movimento.Cheque(40, "777"));
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.RecebimentoCliente(recebimento)));
            return caixa.AberturaId;
        }

        [Fact]
        public void Cheques_recebidos_sao_achados_pelo_numero_e_devolvidos_juntos()
        {
            var aberturaId = AberturaComDoisCheques();

            var cheques = Consultar(new ChequeFiltroViewModel { EmpresaId = 1, CaixaAberturaId = aberturaId, Tipo = ETipoChequeFiltro.Pendente });
            // Sorted because the query's order is not what is being checked; both cheques are
            // still pending.
            Assert.Equal(new[] { 40m, 60m }, cheques.Select(c => c.Valor).OrderBy(v => v));
            // Procurar matches by number and bank: the number sent as 123456 comes back padded to
            // ten digits, and bank 1 is reported as 001 in the details below.
            var achado = Assert.Single(_fixture.Consultar<IChequeApplicationService, List<ChequeConsultaViewModel>>(s => s.Procurar(new ChequeFiltroViewModel { EmpresaId = 1, CaixaAberturaId = aberturaId, NumeroCheque = "123456", Banco = "1" })));
            Assert.Equal("0000123456", achado.Numero);
            var informe = _fixture.Consultar<IChequeApplicationService, ChequeInformeViewModel>(s => s.ObterInformePorFinanceiroValorChequeId(achado.FinanceiroValorChequeId));
            Assert.Equal("001", informe.Banco);
            // The details carry an 11-character CPF and the shift the cheque was received in.
            Assert.Equal(11, informe.Cpf.Length);
            Assert.Equal(aberturaId, informe.CaixaAberturaId);

            // Both pending cheques are returned in one call.
            Assert.Empty(_fixture.Executar<IChequeApplicationService>(s => s.Devolver(cheques)));

            Assert.Equal(2, Consultar(new ChequeFiltroViewModel { EmpresaId = 1, CaixaAberturaId = aberturaId, Tipo = ETipoChequeFiltro.Devolvido }).Count);
        }

        [Fact]
        public void Devolucao_com_cheque_desconhecido_nao_devolve_nenhum()
        {
            var aberturaId = AberturaComDoisCheques();
            var cheques = Consultar(new ChequeFiltroViewModel { EmpresaId = 1, CaixaAberturaId = aberturaId });
            // An id that matches no cheque is appended to the two real ones.
            cheques.Add(new ChequeConsultaViewModel { FinanceiroValorChequeId = Guid.NewGuid() });

            var notificacoes = _fixture.Executar<IChequeApplicationService>(s => s.Devolver(cheques));

            Assert.Contains(notificacoes, n => n.Value == "O cheque informado não foi encontrado!");
            // The unknown cheque makes the whole batch fail, so neither real cheque is listed as
            // returned.
            Assert.Empty(Consultar(new ChequeFiltroViewModel { EmpresaId = 1, CaixaAberturaId = aberturaId, Tipo = ETipoChequeFiltro.Devolvido }));
        }
    }
}
