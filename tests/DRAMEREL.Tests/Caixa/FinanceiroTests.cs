/*
 * Tests receivables end to end through IFinanceiroApplicationService. Bills are posted for fresh
 * customers or suppliers, then paid at an open shift, settled, transferred, extended or
 * renegotiated, and the result is read back as pending installments, agenda rows, register values
 * or accounting flows. A write is accepted when its notification list is empty, and each refusal
 * test also checks that balances and register values are left unchanged. Tests that take money at
 * the register open a shift first, because receipts are refused without one. The card tests build
 * the whole chain before any card can be received: supplier, acquirer, means of payment,
 * commission plan and bank account.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Cheques;
using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cheques;
using DRAMEREL.ApplicationService.ViewModels.ContaCliente;
using DRAMEREL.ApplicationService.ViewModels.ControleConta;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Valores;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.ApplicationService.ViewModels.VencimentoCartao;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;

namespace DRAMEREL.Tests.Caixa
{
    /// <summary>
    /// Receivables: customer installments, payment at the register, agenda entries and their
    /// settlement, card settlement, transfer to the safe, extension and renegotiation.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class FinanceiroTests
    {
        private readonly BancoFixture _fixture;

        public FinanceiroTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// The tests rely on the row order being stable between calls, since the row edited as
        /// agenda[1] must still be the second row when read again.
        /// </summary>
        private List<AgendaConsultaViewModel> Agenda(Guid pessoaId) =>
            _fixture.Consultar<IFinanceiroApplicationService, List<AgendaConsultaViewModel>>(s => s.ConsultarAgendaContas(new AgendaContaFiltroViewModel { PessoaId = pessoaId, Tipo = EContaFiltroTipo.Geral }));

        /// <summary>
        /// A bill of 80 to a new person, in two installments of 40.
        /// </summary>
        private FinanceiroValorViewModel ContaDaAgenda(decimal segundaParcela = 40)
        {
            // A new person per call keeps each bill's agenda query free of other tests' entries.
            var pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("CREDOR"), CpfCnpj = Documentos.NovoCpf() };
            Assert.Empty(_fixture.Executar<IPessoaApplicationService>(s => s.Inserir(pessoa)));
            // The installments must add up to Valor. 40 + 40 = 80 is accepted, while
            // segundaParcela 30 gives 40 + 30 = 70 and the insert is refused with a notification
            // keyed Vencimentos.
            var conta = new FinanceiroValorViewModel { PessoaId = pessoa.Id, ContaGrupoId = ContaGrupoFatory.EnergiaId(), Historico = "CONTA DE LUZ", Valor = 80, TipoOperacao = "D", DataLancamento = DateTime.Now, Parcelas = 2 };
            conta.Vencimentos.Add(new FinanceiroValorVencimentoViewModel { DataVencimento = DateTime.Today.AddDays(5), Numero = "1/2", Valor = 40 });
            conta.Vencimentos.Add(new FinanceiroValorVencimentoViewModel { DataVencimento = DateTime.Today.AddDays(35), Numero = "2/2", Valor = segundaParcela });
            return conta;
        }

        [Fact]
        public void Contas_lancadas_a_mao_ao_cliente_viram_duplicatas_numeradas()
        {
            var clienteId = Movimento.NovoCliente(_fixture);
            // Two bills of 100 and 50; the pending list is expected back in posting order.
            Movimento.LancarConta(_fixture, clienteId, 100, 10);
            Movimento.LancarConta(_fixture, clienteId, 50, 20);

            var pendentes = Movimento.Pendentes(_fixture, clienteId);
            Assert.Equal(new[] { 100m, 50m }, pendentes.Select(p => p.Saldo));
            // Each installment gets its own duplicate: together they carry 150, each with its own
            // positive number.
            var duplicatas = _fixture.Consultar<IFinanceiroApplicationService, List<DuplicataViewModel>>(s => s.DuplicatasPorFinanceiroValorIds(pendentes.Select(p => p.FinanceiroValorId).ToList()));
            Assert.Equal(150, duplicatas.Sum(d => d.Valor));
            Assert.Equal(2, duplicatas.Select(d => d.NumeroDuplicata).Where(n => n > 0).Distinct().Count());
            // Querying by the first bill's FinanceiroId instead of installment ids yields only
            // that bill's duplicate, with the customer as Pessoa.
            Assert.Equal(clienteId, Assert.Single(_fixture.Consultar<IFinanceiroApplicationService, List<DuplicataViewModel>>(s => s.DuplicatasPorFinanceiroId(pendentes[0].FinanceiroId))).Pessoa.Id);
        }

        [Fact]
        public void Conta_sem_vencimento_e_sem_valor_notifica_e_nao_grava()
        {
            var clienteId = Movimento.NovoCliente(_fixture);

            // Both missing fields are reported together, so validation collects every failure
            // instead of stopping at the first, and nothing is saved.
            var notificacoes = _fixture.Executar<IFinanceiroApplicationService>(s => s.IncluirLancamentoManualContaCliente(new ContaClientePendenteIncluirViewModel { ClienteId = clienteId }));

            Assert.Contains(notificacoes, n => n.Value == "Informe a data de vencimento.");
            Assert.Contains(notificacoes, n => n.Value == "Informe o valor.");
            Assert.Empty(Movimento.Pendentes(_fixture, clienteId));
        }

        [Fact]
        public void Recebimento_maior_que_a_conta_quita_e_devolve_o_troco_pelo_caixa()
        {
            var caixa = Movimento.AbrirTurno(_fixture);
            var clienteId = Movimento.NovoCliente(_fixture);
            Movimento.LancarConta(_fixture, clienteId, 100, 10);
            // Paying 120 in cash on a bill of 100 overpays by 20.
            var recebimento = Movimento.Recebimento(clienteId, Movimento.Pendentes(_fixture, clienteId), new PagamentoViewModel(ETipoPagamento.Dinheiro) { Valor = 120 });

            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.RecebimentoCliente(recebimento)));

            Assert.Empty(Movimento.Pendentes(_fixture, clienteId));
            var valores = Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId);
            // The change goes back out of the register as a -20 value marked TROCO, so the shift
            // nets 120 - 20 = 100. The receipt records only 100 as received for the single
            // installment.
            Assert.Equal(-20, valores.Single(v => v.Observacao == "TROCO").ValorOriginal);
            Assert.Equal(100, valores.Sum(v => v.ValorOriginal));
            Assert.Equal(100, Assert.Single(_fixture.Consultar<IFinanceiroApplicationService, RecebimentoClienteViewModel>(s => s.VisualizarRecebimento(recebimento.LancamentoId)).Vencimentos).ValorRecebido);
        }

        [Fact]
        public void Recebimento_sem_pagamento_com_saldo_alterado_ou_sem_turno_aberto_nao_grava()
        {
            var caixa = Movimento.AbrirTurno(_fixture);
            var clienteId = Movimento.NovoCliente(_fixture);
            Movimento.LancarConta(_fixture, clienteId, 100, 10);
            var alterado = Movimento.Pendentes(_fixture, clienteId);
            // This copy claims a balance of 90 while the stored balance is still 100; the mismatch
            // is reported as a change made by another station.
            alterado[0].Saldo = 90;

            // A receipt with no payment at all is refused.
            Assert.Contains(_fixture.Executar<IFinanceiroApplicationService>(s => s.RecebimentoCliente(Movimento.Recebimento(clienteId, Movimento.Pendentes(_fixture, clienteId)))), n => n.Value == "Não foi informado o pagamento.");
            Assert.Contains(_fixture.Executar<IFinanceiroApplicationService>(s => s.RecebimentoCliente(Movimento.Recebimento(clienteId, alterado, new PagamentoViewModel(ETipoPagamento.Dinheiro) { Valor = 90 }))), n => n.Value.Contains("foi alterado por outra estação"));
            // The same valid receipt of 100 is refused when no shift is open.
            Movimento.SemTurnoAberto(_fixture, () =>
                Assert.Contains(_fixture.Executar<IFinanceiroApplicationService>(s => s.RecebimentoCliente(Movimento.Recebimento(clienteId, Movimento.Pendentes(_fixture, clienteId), new PagamentoViewModel(ETipoPagamento.Dinheiro) { Valor = 100 }))), n => n.Value == "O caixa não está aberto!"));

            // None of the three attempts touched the installment or the register.
            Assert.Equal(100, Assert.Single(Movimento.Pendentes(_fixture, clienteId)).Saldo);
            Assert.Empty(Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId));
        }

        [Fact]
        public void Conta_da_agenda_em_parcelas_e_alterada_e_baixada_no_caixa()
        {
            var caixa = Movimento.AbrirTurno(_fixture);
            var conta = ContaDaAgenda();
            // After the insert, the agenda lists both installments, each with operation type D.
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.IncluirLancamentoManualFinanceiro(conta)));
            var agenda = Agenda(conta.PessoaId);
            Assert.Equal(new[] { "D", "D" }, agenda.Select(a => a.TipoOperacao));
            // The second installment is loaded as an editable bill, raised from 40 to 45 and
            // saved.
            var segunda = _fixture.Consultar<IFinanceiroApplicationService, FinanceiroValorViewModel>(s => s.ObterLancamentoManualContaAgendaPorFinanceiroValorId(agenda[1].FinanceiroValorId));
            segunda.Valor = 45;
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.AtualizarLancamentoManualFinanceiro(segunda)));

            // ValorBaixa is how much of this row to settle, and it has to match the payment: 40 in
            // cash for 40 settled.
            agenda[0].ValorBaixa = 40;
            var baixa = new BaixaFinanceiroViewModel { CaixaAberturaId = caixa.AberturaId, Observacao = "PAGAMENTO DA LUZ", PagamentoDinheiro = 40, Vencimentos = { agenda[0] } };
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.BaixarFinanceiro(baixa)));

            // The first installment is fully paid with a balance of 0, and the edited second one
            // stays open at 45.
            Assert.Equal(new[] { (40m, 0m), (45m, 45m) }, Agenda(conta.PessoaId).Select(a => (a.Valor, a.Saldo)));
            // Settling this bill takes cash out of the shift, booked as the single value -40.
            Assert.Equal(-40, Assert.Single(Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId)).ValorOriginal);
        }

        [Fact]
        public void Baixa_com_pagamento_maior_que_o_devido_ou_parcelas_que_nao_somam_o_total_notificam()
        {
            var caixa = Movimento.AbrirTurno(_fixture);
            var errada = ContaDaAgenda(segundaParcela: 30);
            // 40 + 30 = 70 against a bill of 80 is refused, and no agenda rows are left for that
            // person.
            Assert.Contains(_fixture.Executar<IFinanceiroApplicationService>(s => s.IncluirLancamentoManualFinanceiro(errada)), n => n.Key == "Vencimentos");
            Assert.Empty(Agenda(errada.PessoaId));
            var conta = ContaDaAgenda();
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.IncluirLancamentoManualFinanceiro(conta)));
            var parcela = Agenda(conta.PessoaId)[0];
            parcela.ValorBaixa = 40;

            // The payment of 50 is more than the 40 being settled.
            var baixa = new BaixaFinanceiroViewModel { CaixaAberturaId = caixa.AberturaId, Observacao = "PAGAMENTO DA LUZ", PagamentoDinheiro = 50, Vencimentos = { parcela } };
            Assert.Contains(_fixture.Executar<IFinanceiroApplicationService>(s => s.BaixarFinanceiro(baixa)), n => n.Value == "O valor do pagamento difere do total da baixa!");

            // The refusal leaves the installment at 40 and the register empty.
            Assert.Equal(40, Agenda(conta.PessoaId)[0].Saldo);
            Assert.Empty(Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId));
        }

        [Fact]
        public void Baixa_sem_vencimentos_com_pagamento_em_dinheiro_notifica()
        {
            var caixa = Movimento.AbrirTurno(_fixture);
            // Cash is given, but no installment is listed to settle.
            var baixa = new BaixaFinanceiroViewModel { CaixaAberturaId = caixa.AberturaId, Observacao = "NADA", PagamentoDinheiro = 10 };

            // Single also proves this is the only problem reported for this form.
            Assert.Equal("Não foi informado o quanto deseja baixar!", Assert.Single(_fixture.Executar<IFinanceiroApplicationService>(s => s.BaixarFinanceiro(baixa))).Value);
            Assert.Empty(Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId));
        }

        [Fact]
        public void Vencimentos_de_cartao_sao_baixados_no_banco_menos_a_comissao()
        {
            // The card receipt needs an open shift.
            var caixa = Movimento.AbrirTurno(_fixture);
            var clienteId = Movimento.NovoCliente(_fixture);
            var fornecedor = new FornecedorViewModel { Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("REDE"), CpfCnpj = Documentos.NovoCpf() } };
            Assert.Empty(_fixture.Executar<IFornecedorApplicationService>(s => s.Inserir(fornecedor)));
            var adquirente = new AdquirenteViewModel { Id = Guid.NewGuid(), FornecedorId = fornecedor.Id, Identificacao = Documentos.NomeUnico("ADQUIRENTE"), NomeRede = "REDE" };
            var meio = new AdquirenteMeioViewModel { Id = Guid.NewGuid(), AdquirenteId = adquirente.Id, Descricao = "POS", NumeroSerie = "1", Ativo = true, MeioPadrao = true };
            adquirente.MeiosPagamento.Add(meio);
            // A commission of 3 on credit cards for this acquirer; the settlement below applies
            // it.
            adquirente.Planos.Add(new AdquirentePlanoViewModel { Id = Guid.NewGuid(), TipoCartao = ETipoCartao.Credito, Comissao = 3 });
            Assert.Empty(_fixture.Executar<IAdquirenteApplicationService>(s => s.Inserir(adquirente)));
            // The bank account the settled card values are credited to.
            var conta = new ContaBancoViewModel { Id = Guid.NewGuid(), ContaBancoTabelaId = 1, NumeroConta = "12345", Agencia = "1", Cedente = Documentos.NomeUnico("CEDENTE"), Ativo = true, EmpresaId = 1 };
            Assert.Empty(_fixture.Executar<IContaBancoApplicationService>(s => s.Incluir(conta)));
            // A bill of 300, paid below by two credit card receipts of 100 and 200 through the POS
            // created above.
            Movimento.LancarConta(_fixture, clienteId, 300, 10);
            var cartoes = new[] { 100m, 200m }.Select(v => new PagamentoViewModel(ETipoPagamento.CartaoPos) { Valor = v, Cartao = new PagamentoCartaoViewModel { AdquirenteMeioId = meio.Id, CartaoBandeiraId = 1, TipoCartao = ETipoCartao.Credito, Parcelas = 1 } }).ToArray();
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.RecebimentoCliente(Movimento.Recebimento(clienteId, Movimento.Pendentes(_fixture, clienteId), cartoes))));
            // A local function so both status queries share the same company and acquirer filter.
            VencimentoCartaoFiltroViewModel Filtro(EStatusCartaoFiltro status) => new VencimentoCartaoFiltroViewModel { EmpresaId = 1, AdquirenteId = adquirente.Id, Status = status };

            // ConsultarVencimentoCartao lists the pending card installments and
            // CalcularComissaoVencimentosCartao fills in their commission. Settlement receives
            // this filled list, so the calculation must come first. With a commission of 3: 100 ×
            // 3% = 3 and 200 × 3% = 6.
            var vencimentos = _fixture.Consultar<IFinanceiroApplicationService, List<VencimentoCartaoViewModel>>(s => s.CalcularComissaoVencimentosCartao(s.ConsultarVencimentoCartao(Filtro(EStatusCartaoFiltro.Pendente))));
            Assert.Equal(new[] { 3m, 6m }, vencimentos.Select(v => v.ValorComissao).OrderBy(c => c));
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.BaixarVencimentosCartao(new BaixaCartaoViewModel { BancoContaId = conta.Id, Vencimentos = vencimentos })));

            // After settlement nothing is pending and both installments are listed as settled.
            Assert.Empty(_fixture.Consultar<IFinanceiroApplicationService, List<VencimentoCartaoViewModel>>(s => s.ConsultarVencimentoCartao(Filtro(EStatusCartaoFiltro.Pendente))));
            Assert.Equal(2, _fixture.Consultar<IFinanceiroApplicationService, List<VencimentoCartaoViewModel>>(s => s.ConsultarVencimentoCartao(Filtro(EStatusCartaoFiltro.Baixado))).Count);
            // Flows of the 200 installment: 200 - 6 = 194 as card sales and 6 as card fee.
            var fluxos = _fixture.Consultar<IFinanceiroRepository, List<(Guid, decimal)>>(r => r.RecuperarFluxosPorFinanceiroValorId(vencimentos.Single(v => v.Valor == 200).FinanceiroValorId).Select(f => (f.ContaGrupoId, f.Valor)).ToList());
            Assert.Contains((ContaGrupoFatory.VendasCartaoId(), 194m), fluxos);
            Assert.Contains((ContaGrupoFatory.TarifaCartaoId(), 6m), fluxos);
            // Both installments were settled in one call, so the entry of the first one leads to
            // the bank side of both.
            var lancamentoId = _fixture.Consultar<IFinanceiroRepository, Guid>(r => r.RecuperarFluxosPorFinanceiroValorId(vencimentos[0].FinanceiroValorId).First().LancamentoId);
            // That entry holds a single bank movement whose values add to 300 - 3 - 6 = 291, the
            // total minus both commissions.
            var banco = Assert.Single(_fixture.Consultar<IFinanceiroRepository, List<Financeiro>>(r => r.RecuperarFinanceirosPorLancamentoId(lancamentoId).ToList()));
            Assert.Equal(291, banco.FinanceiroValores.Sum(v => v.Valor));
        }

        [Fact]
        public void Baixa_do_cartao_nao_muda_o_valor_do_grupo_no_dia_do_vencimento()
        {
            // Its id is not needed, but the card receipt is refused without an open shift.
            Movimento.AbrirTurno(_fixture);
            var clienteId = Movimento.NovoCliente(_fixture);
            var fornecedor = new FornecedorViewModel { Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("REDE"), CpfCnpj = Documentos.NovoCpf() } };
            Assert.Empty(_fixture.Executar<IFornecedorApplicationService>(s => s.Inserir(fornecedor)));
            var adquirente = new AdquirenteViewModel { Id = Guid.NewGuid(), FornecedorId = fornecedor.Id, Identificacao = Documentos.NomeUnico("ADQUIRENTE"), NomeRede = "REDE" };
            var meio = new AdquirenteMeioViewModel { Id = Guid.NewGuid(), AdquirenteId = adquirente.Id, Descricao = "POS", NumeroSerie = "1", Ativo = true, MeioPadrao = true };
            adquirente.MeiosPagamento.Add(meio);
            adquirente.Planos.Add(new AdquirentePlanoViewModel { Id = Guid.NewGuid(), TipoCartao = ETipoCartao.Credito, Comissao = 3 });
            Assert.Empty(_fixture.Executar<IAdquirenteApplicationService>(s => s.Inserir(adquirente)));
            var conta = new ContaBancoViewModel { Id = Guid.NewGuid(), ContaBancoTabelaId = 1, NumeroConta = "12345", Agencia = "1", Cedente = Documentos.NomeUnico("CEDENTE"), Ativo = true, EmpresaId = 1 };
            Assert.Empty(_fixture.Executar<IContaBancoApplicationService>(s => s.Incluir(conta)));
            Movimento.LancarConta(_fixture, clienteId, 100, 10);
            var cartao = new PagamentoViewModel(ETipoPagamento.CartaoPos) { Valor = 100, Cartao = new PagamentoCartaoViewModel { AdquirenteMeioId = meio.Id, CartaoBandeiraId = 1, TipoCartao = ETipoCartao.Credito, Parcelas = 1 } };
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.RecebimentoCliente(Movimento.Recebimento(clienteId, Movimento.Pendentes(_fixture, clienteId), cartao))));
            var vencimentos = _fixture.Consultar<IFinanceiroApplicationService, List<VencimentoCartaoViewModel>>(s => s.CalcularComissaoVencimentosCartao(s.ConsultarVencimentoCartao(new VencimentoCartaoFiltroViewModel { EmpresaId = 1, AdquirenteId = adquirente.Id, Status = EStatusCartaoFiltro.Pendente })));
            // The due date of the only card installment, taken as a whole day.
            var dia = Assert.Single(vencimentos).DataVencimento.Date;
            // The window runs from midnight of that day to one tick before the next midnight, so
            // it covers exactly the due date.
            decimal Grupo() => _fixture.Consultar<IFinanceiroApplicationService, List<FinanceiroValorGrupoViewModel>>(s => s.ValoresPorGrupo(1, new PeriodoDataViewModel { DataInicial = dia, DataFinal = dia.AddDays(1).AddTicks(-1) })).Sum(g => g.Valor);
            // The group total is taken before settlement to compare with the same query
            // afterwards.
            var antes = Grupo();

            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.BaixarVencimentosCartao(new BaixaCartaoViewModel { BancoContaId = conta.Id, Vencimentos = vencimentos })));

            // The settlement writes two flows (net value and fee); the card value is still counted once.
            Assert.Equal(antes, Grupo());
        }

        /// <summary>
        /// A register holding 40 in cash and a cheque of 60 received from a customer.
        /// </summary>
        private ((Guid AberturaId, Guid FuncionarioId) Caixa, ChequeConsultaViewModel Cheque) CaixaComDinheiroECheque()
        {
            // 60 by cheque and 40 in cash pay the bill of 100, so the shift holds 100 in two
            // kinds.
            var caixa = Movimento.AbrirTurno(_fixture);
            var clienteId = Movimento.NovoCliente(_fixture);
            Movimento.LancarConta(_fixture, clienteId, 100, 10);
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.RecebimentoCliente(Movimento.Recebimento(clienteId, Movimento.Pendentes(_fixture, clienteId), Movimento.Cheque(60, "555"), new PagamentoViewModel(ETipoPagamento.Dinheiro) { Valor = 40 }))));
            // The only cheque received by this shift.
            var cheque = _fixture.Consultar<IChequeApplicationService, List<ChequeConsultaViewModel>>(s => s.Consultar(new ChequeFiltroViewModel { EmpresaId = 1, CaixaAberturaId = caixa.AberturaId })).Single();
            return (caixa, cheque);
        }

        [Fact]
        public void Transferencia_leva_dinheiro_e_cheque_do_caixa_ao_cofre()
        {
            var (caixa, cheque) = CaixaComDinheiroECheque();
            var cofreId = _fixture.Consultar<ICaixaRepository, Guid>(r => r.CofrePorEmpresaId(1).Id);

            // The 40 in cash and the cheque of 60 move to the safe in a single transfer.
            var transferencia = new TransferenciaViewModel { DebitoCaixaAberturaId = caixa.AberturaId, CreditoCaixaAberturaId = cofreId, Historico = "PARA O COFRE", TotalDinheiro = 40, Cheques = { new ChequePendenteViewModel { FinanceiroValorChequeId = cheque.FinanceiroValorChequeId, Valor = 60 } } };
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.Transferir(transferencia)));

            // The shift nets to zero once both kinds have left it.
            Assert.Equal(0, Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId).Sum(v => v.ValorOriginal));
            // The transfer is found by its group; its LancamentoId is shared by the outflow from
            // the shift and the inflow into the safe.
            var lancamento = Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId).First(v => v.GrupoId == ContaGrupoFatory.TransferenciaId()).LancamentoId;
            // The safe holds 100 under that entry; filtering by it leaves out whatever else the
            // safe holds.
            Assert.Equal(100, Movimento.ValoresEmCaixa(_fixture, cofreId).Where(v => v.LancamentoId == lancamento).Sum(v => v.ValorOriginal));
            // The cheque itself is now recorded as held by the safe.
            Assert.Equal(cofreId, _fixture.Consultar<IChequeApplicationService, ChequeInformeViewModel>(s => s.ObterInformePorFinanceiroValorChequeId(cheque.FinanceiroValorChequeId)).CaixaAberturaId);
        }

        [Fact]
        public void Transferencia_com_cheque_de_outro_valor_notifica_e_nao_move_nada()
        {
            var (caixa, cheque) = CaixaComDinheiroECheque();
            var cofreId = _fixture.Consultar<ICaixaRepository, Guid>(r => r.CofrePorEmpresaId(1).Id);

            // The cheque is sent as 70 although it was received as 60, and the refusal is keyed
            // TotalCheque.
            var transferencia = new TransferenciaViewModel { DebitoCaixaAberturaId = caixa.AberturaId, CreditoCaixaAberturaId = cofreId, Historico = "PARA O COFRE", TotalDinheiro = 40, Cheques = { new ChequePendenteViewModel { FinanceiroValorChequeId = cheque.FinanceiroValorChequeId, Valor = 70 } } };
            Assert.Contains(_fixture.Executar<IFinanceiroApplicationService>(s => s.Transferir(transferencia)), n => n.Key == "TotalCheque");

            // Nothing moved: the shift still holds 100 and the cheque still belongs to it.
            Assert.Equal(100, Movimento.ValoresEmCaixa(_fixture, caixa.AberturaId).Sum(v => v.ValorOriginal));
            Assert.Equal(caixa.AberturaId, _fixture.Consultar<IChequeApplicationService, ChequeInformeViewModel>(s => s.ObterInformePorFinanceiroValorChequeId(cheque.FinanceiroValorChequeId)).CaixaAberturaId);
        }

        [Fact]
        public void Prorrogacao_muda_o_vencimento_da_parcela()
        {
            var clienteId = Movimento.NovoCliente(_fixture);
            Movimento.LancarConta(_fixture, clienteId, 50, 10);
            // The bill's single pending installment.
            var parcela = Movimento.Pendentes(_fixture, clienteId).Single();

            // Moves its due date to 40 days from today.
            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.InserirProrrogacao(new FinanceiroValorProrrogacaoViewModel { FinanceiroValorId = parcela.FinanceiroValorId, DataVencimento = DateTime.Today.AddDays(40) })));

            // The same installment stays pending, with only its due date changed.
            Assert.Equal(DateTime.Today.AddDays(40), Movimento.Pendentes(_fixture, clienteId).Single().DataVencimento);
        }

        [Fact]
        public void Renegociacao_troca_as_parcelas_antigas_por_novas()
        {
            var clienteId = Movimento.NovoCliente(_fixture);
            Movimento.LancarConta(_fixture, clienteId, 100, 10);
            Movimento.LancarConta(_fixture, clienteId, 50, 20);
            // Both pending installments, 100 + 50 = 150, are replaced by two of 75, which add up
            // to the same 150.
            var renegociacao = new FinanceiroRenegociacaoViewModel { PessoaId = clienteId, VencimentosRenegociados = Movimento.Pendentes(_fixture, clienteId) };
            renegociacao.NovosVencimentos.Add(new PagamentoPrazoParcelaViewModel { DataVencimento = DateTime.Today.AddDays(30), Valor = 75 });
            renegociacao.NovosVencimentos.Add(new PagamentoPrazoParcelaViewModel { DataVencimento = DateTime.Today.AddDays(60), Valor = 75 });

            Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.Renegociar(renegociacao)));

            var novas = Movimento.Pendentes(_fixture, clienteId);
            // The new installments are numbered 1/2 and 2/2 and carry their full value as balance.
            Assert.Equal(new[] { ("1/2", 75m), ("2/2", 75m) }, novas.Select(p => (p.Numero, p.Saldo)));
            // None of the renegotiated installment ids is still pending.
            Assert.DoesNotContain(novas, p => renegociacao.VencimentosRenegociados.Any(r => r.FinanceiroValorId == p.FinanceiroValorId));
        }
    }
}
