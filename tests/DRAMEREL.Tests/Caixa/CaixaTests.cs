/*
 * Exercises the life of a register shift against the shared test database. Each test opens a
 * shift, moves cash or cheques through ICaixaApplicationService or IFinanceiroApplicationService,
 * then reads back the values booked to that shift, to the next shift or to the safe and checks
 * their sums. A write counts as accepted only when Executar returns an empty notification list,
 * while Consultar only reads. The current shift is found through LoginCache.CaixaId, so closings
 * and reversals inside a test change what that test's later reads return. Belonging to the same
 * xUnit collection keeps these tests from running in parallel with the other classes that use the
 * database.
 */
using DRAMEREL.ApplicationService.Interfaces.CaixaDiario;
using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Tests.Banco;
using Xunit;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;

namespace DRAMEREL.Tests.Caixa
{
    /// <summary>
    /// Register shifts: opening, top-up and withdrawal, closing with the blind check, reversal.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class CaixaTests
    {
        /// <summary>
        /// Injected by xUnit from the collection fixture; the helpers and tests reach the services
        /// and repositories only through it.
        /// </summary>
        private readonly BancoFixture _fixture;

        public CaixaTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Top-ups and withdrawals are both sent with a positive Valor; the sign comes from the
        /// service, since the withdrawal of 30 is read back as -30.
        /// </summary>
        private static CaixaSuprimentoSangriaViewModel Dinheiro(Guid grupoId, string historico, decimal valor) =>
            new CaixaSuprimentoSangriaViewModel { ContaGrupoId = grupoId, DataLancamento = DateTime.Now, Historico = historico, Valor = valor };

        /// <summary>
        /// An open shift with a top-up of 100 and a withdrawal of 30.
        /// </summary>
        private (Guid AberturaId, Guid FuncionarioId) CaixaComMovimento()
        {
            // The shift has to be open first, because with no open shift Suprimento is refused
            // with "Seu caixa está fechado" (see the last test). Afterwards the shift holds 100 -
            // 30 = 70 in cash, the figure the other tests start from.
            var caixa = Movimento.AbrirTurno(_fixture);
            Assert.Empty(_fixture.Executar<ICaixaApplicationService>(s => s.Suprimento(Dinheiro(ContaGrupoFatory.SuprimentoId(), "TROCO INICIAL", 100))));
            Assert.Empty(_fixture.Executar<ICaixaApplicationService>(s => s.Sangria(Dinheiro(ContaGrupoFatory.SangriaId(), "RETIRADA", 30))));
            return caixa;
        }

        /// <summary>
        /// Takes the closing form prefilled by IniciarFechamentoCaixa and completes it, returning
        /// it unsent so callers can still change it (NovoCaixa set to null, an earlier opening
        /// date). troco becomes the opening balance of the next shift, so with the shift's 70 a
        /// troco of 20 leaves 50 for the safe.
        /// </summary>
        private CaixaFechamentoViewModel Fechamento(Guid aberturaId, Guid funcionarioId, decimal troco)
        {
            var fechamento = _fixture.Consultar<ICaixaApplicationService, CaixaFechamentoViewModel>(s => s.IniciarFechamentoCaixa(aberturaId));
            fechamento.DataFechamento = DateTime.Now;
            // The typed cash is fixed at 65, five less than the 70 the system counts, so the blind
            // check has two different figures to compare.
            fechamento.ValorDinheiroInformado = 65;
            fechamento.NovoCaixa.FuncionarioId = funcionarioId;
            fechamento.NovoCaixa.DataAbertura = DateTime.Now;
            fechamento.NovoCaixa.SaldoAbertura = troco;
            return fechamento;
        }

        [Fact]
        public void Caixa_aberto_guarda_suprimento_e_sangria()
        {
            var caixa = CaixaComMovimento();

            // Read by register id, the open shift must be the one AbrirTurno just created, with
            // the same employee.
            var aberto = _fixture.Consultar<ICaixaApplicationService, CaixaAbertoViewModel>(s => s.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId));
            Assert.Equal(caixa.AberturaId, aberto.Id);
            Assert.Equal(caixa.FuncionarioId, aberto.FuncionarioId);
            Assert.True(aberto.Aberto);
            var valores = Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId);
            // Sorting descending puts the top-up first, so the expected sequence 100, -30 holds
            // whatever order the query returns.
            Assert.Equal(new[] { 100m, -30m }, valores.OrderByDescending(v => v.ValorOriginal).Select(v => v.ValorOriginal));
            // Only the withdrawal is negative, so Single picks it, and its group must be the
            // withdrawal group sent through Dinheiro.
            Assert.Equal(ContaGrupoFatory.SangriaId(), valores.Single(v => v.ValorOriginal < 0).GrupoId);
        }

        [Fact]
        public void Caixa_fechado_leva_ao_cofre_a_soma_dos_movimentos_menos_o_troco()
        {
            var caixa = CaixaComMovimento();
            // The safe is looked up per company rather than per test, so reads from it below
            // filter by entry id to leave out amounts other tests booked there.
            var cofreId = _fixture.Consultar<ICaixaRepository, Guid>(r => r.CofrePorEmpresaId(1).Id);

            // A troco of 20 makes the closing also open a new shift holding that balance.
            Assert.Empty(_fixture.Executar<ICaixaApplicationService>(s => s.FecharCaixa(Fechamento(caixa.AberturaId, caixa.FuncionarioId, 20))));

            // 100 - 30 = 70: 20 go to the next shift of the register, 50 to the safe.
            var fechado = Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId);
            // The closed shift nets to zero because the closing books all of its 70 out.
            Assert.Equal(0, fechado.Sum(v => v.ValorOriginal));
            // The same register now answers with a different, newly opened shift.
            var novo = _fixture.Consultar<ICaixaApplicationService, CaixaAbertoViewModel>(s => s.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId));
            Assert.NotEqual(caixa.AberturaId, novo.Id);
            Assert.Equal(20, Movimento.ValoresEmCaixa(_fixture, novo.Id).Sum(v => v.ValorOriginal));
            // The closing is found by its history text; its LancamentoId is shared by the outflow
            // from the closed shift and the inflow into the safe, which ties both sides together.
            var lancamentoFechamento = fechado.First(v => v.Historico == "VALOR DE FECHAMENTO DE CAIXA").LancamentoId;
            Assert.Equal(50, Movimento.ValoresEmCaixa(_fixture, cofreId).Where(v => v.LancamentoId == lancamentoFechamento).Sum(v => v.ValorOriginal));
            var conferencia = _fixture.Consultar<ICaixaApplicationService, CaixaFechamentoConferenciaSimplificadaViewModel>(s => s.ConferenciaSimplificada(caixa.AberturaId));
            // The simplified check reports the same split as the postings.
            Assert.Equal(50, conferencia.RetiradaFechamento);
            Assert.Equal(20, conferencia.TrocoAberturaNovoCaixa);

            // The blind check sets what the system counted against what the operator typed.
            var cega = _fixture.Consultar<ICaixaApplicationService, CaixaCegoConferenciaViewModel>(s => s.CaixaCegoConferencia(caixa.AberturaId));
            // Top-ups and withdrawals are reported as positive totals even though the withdrawal
            // is stored as -30.
            Assert.Equal(100, cega.Suprimentos);
            Assert.Equal(30, cega.Sangrias);
            var dinheiro = cega.ConferenciaValores.Single(c => c.Descricao == "Dinheiro");
            // ValorSistema is 100 - 30 = 70, and ValorInformado is the 65 set in Fechamento.
            Assert.Equal(70, dinheiro.ValorSistema);
            Assert.Equal(65, dinheiro.ValorInformado);
        }

        [Fact]
        public void Fechamento_so_com_cheques_leva_os_cheques_ao_cofre_e_a_correcao_os_mantem_la()
        {
            // There is no top-up here: the shift only receives the two cheques.
            var caixa = Movimento.AbrirTurno(_fixture);
            var clienteId = Movimento.NovoCliente(_fixture);
            Movimento.LancarConta(_fixture, clienteId, 100, 10);
            // Cheques of 60 + 40 match the bill of 100 exactly, so no change is given.
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.RecebimentoCliente(Movimento.Recebimento(clienteId, Movimento.Pendentes(_fixture, clienteId), Movimento.Cheque(60, "123456"), Movimento.Cheque(40, "777")))));
            var cofreId = _fixture.Consultar<ICaixaRepository, Guid>(r => r.CofrePorEmpresaId(1).Id);

            // No cash, only the cheques: the closing (no next shift) still takes them to the safe,
            // and the correction of the closings rebuilds them there.
            Movimento.SemTurnoAberto(_fixture, () =>
            {
                // The shift nets to zero because the closing booked both cheques out of it.
                Assert.Equal(0, Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId).Sum(v => v.ValorOriginal));
                var fechamento = Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId).First(v => v.Historico == "VALOR DE FECHAMENTO DE CAIXA").LancamentoId;
                // The local function queries again on every call, so the second call sees the
                // state after the correction; it counts only cheque values under this closing's
                // entry.
                decimal ChequesNoCofre() => Movimento.ValoresEmCaixa(_fixture, cofreId).Where(v => v.LancamentoId == fechamento && v.ValorEspecie == EEspecieValor.Cheque).Sum(v => v.ValorOriginal);
                Assert.Equal(100, ChequesNoCofre());

                Assert.Empty(_fixture.Executar<ICaixaApplicationService>(s => s.CorrigirSaldoFechamento(1)));
                // Still exactly 100 after the correction: the cheques are neither lost nor counted
                // twice.
                Assert.Equal(100, ChequesNoCofre());
            });
        }

        [Fact]
        public void Estorno_do_fechamento_devolve_os_valores_ao_caixa_e_tira_o_novo_turno()
        {
            var caixa = CaixaComMovimento();
            // troco 0 together with NovoCaixa null below closes without opening a next shift.
            var fechamento = Fechamento(caixa.AberturaId, caixa.FuncionarioId, 0);
            fechamento.NovoCaixa = null;
            Assert.Empty(_fixture.Executar<ICaixaApplicationService>(s => s.FecharCaixa(fechamento)));
            // UltimoCaixaPorCaixaId returns the last shift even when it is closed; the tuple
            // checks its id and closed state in a single assertion.
            var ultimo = _fixture.Consultar<ICaixaApplicationService, CaixaAbertoViewModel>(s => s.UltimoCaixaPorCaixaId(LoginCache.CaixaId));
            Assert.Equal((caixa.AberturaId, false), (ultimo.Id, ultimo.Aberto));
            // Reversing this first closing reopens the shift so it can be closed a second time
            // below.
            Assert.Empty(_fixture.Executar<ICaixaApplicationService>(s => s.EstornarFechamento(caixa.AberturaId)));

            // Closed again leaving 20 of change to a new shift: the reversal takes that shift away.
            Assert.Empty(_fixture.Executar<ICaixaApplicationService>(s => s.FecharCaixa(Fechamento(caixa.AberturaId, caixa.FuncionarioId, 20))));
            // Read right after the second closing, so this is the new shift's id, checked for
            // removal after the reversal.
            var novoId = Movimento.TurnoAtual(_fixture);
            Assert.Equal(0, Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId).Sum(v => v.ValorOriginal));
            Assert.Empty(_fixture.Executar<ICaixaApplicationService>(s => s.EstornarFechamento(caixa.AberturaId)));

            // After the reversal the register's current shift is the original again, the new
            // shift's row is gone, the original is open and its 70 is back.
            Assert.Equal(caixa.AberturaId, Movimento.TurnoAtual(_fixture));
            Assert.Null(_fixture.Consultar<ICaixaRepository, object>(r => r.RetornarCaixaAberturaPorId(novoId)));
            Assert.True(_fixture.Consultar<ICaixaApplicationService, CaixaAbertoViewModel>(s => s.RecuperarCaixaAberturaPorId(caixa.AberturaId)).Aberto);
            Assert.Equal(70, Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId).Sum(v => v.ValorOriginal));
            // The reopened shift also drops out of the search for closed shifts of company 1.
            Assert.DoesNotContain(_fixture.Consultar<ICaixaApplicationService, List<CaixaFechadoProcuraViewModel>>(s => s.ProcurarCaixaFechado(new CaixaProcuraFiltroViewModel { EmpresaId = 1 })), f => f.Id == caixa.AberturaId);
        }

        [Fact]
        public void Novo_caixa_sem_funcionario_ou_aberto_antes_do_anterior_nao_fecha()
        {
            var caixa = CaixaComMovimento();

            var semFuncionario = Fechamento(caixa.AberturaId, Guid.Empty, 20);
            // Each invalid form is refused with its own notification. This one is matched by
            // message, and the next one by Key, the property path of the failing field.
            Assert.Contains(_fixture.Executar<ICaixaApplicationService>(s => s.FecharCaixa(semFuncionario)), n => n.Value == "Informe o funcionário para o novo caixa.");
            var antes = Fechamento(caixa.AberturaId, caixa.FuncionarioId, 20);
            // Three hours before now places the next shift's opening before this closing's
            // DataFechamento.
            antes.NovoCaixa.DataAbertura = DateTime.Now.AddHours(-3);
            Assert.Contains(_fixture.Executar<ICaixaApplicationService>(s => s.FecharCaixa(antes)), n => n.Key == "NovoCaixa.DataAbertura");

            // Both refusals happen before anything is written, so the shift is still open and
            // still holds 70.
            Assert.True(_fixture.Consultar<ICaixaApplicationService, CaixaAbertoViewModel>(s => s.RecuperarCaixaAberturaPorId(caixa.AberturaId)).Aberto);
            Assert.Equal(70, Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId).Sum(v => v.ValorOriginal));
        }

        [Fact]
        public void Sangria_sem_historico_ou_sem_turno_aberto_nao_grava()
        {
            var caixa = CaixaComMovimento();

            // The balance is checked so that the refused withdrawal is shown to book nothing, not
            // only to return a message.
            Assert.Contains(_fixture.Executar<ICaixaApplicationService>(s => s.Sangria(Dinheiro(ContaGrupoFatory.SangriaId(), "", 10))), n => n.Value == "Informe uma observação para o lançamento.");
            Assert.Equal(70, Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId).Sum(v => v.ValorOriginal));
            // With no open shift, even a top-up with a history is refused.
            Movimento.SemTurnoAberto(_fixture, () =>
                Assert.Contains(_fixture.Executar<ICaixaApplicationService>(s => s.Suprimento(Dinheiro(ContaGrupoFatory.SuprimentoId(), "REFORCO", 10))), n => n.Value == "Seu caixa está fechado"));

            // The refused top-up left no value with its history on this shift.
            Assert.DoesNotContain(Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId), v => v.Historico == "REFORCO");
        }
    }
}
