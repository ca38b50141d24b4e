/*
 * Turns a sale's payment entries into financial value commands, choosing a command type and
 * account group for each payment type. Cash entries merge into one command, term sales and
 * parcelado card sales expand into one command per installment, and bank, other card and cheque
 * entries map to one command each. Every command gets a fresh Guid, Guid.Empty as financeiroId and
 * contaId 1. Entries whose type matches no branch add nothing.
 */
using Include.Core.Helper;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.ApplicationService.Services.Valores
{
    public static class FinanceiroFactory
    {
        /// <summary>
        /// Walks the input in order and appends to a single list, so the output follows input
        /// order, except that every cash amount lives in the first cash command created. An empty
        /// collection returns an empty list.
        /// </summary>
        public static List<BaseFinanceiroValorCommand> PagamentoViewModelToFinanceiroValorCommand(IReadOnlyCollection<PagamentoViewModel> valores)
        {
            List<BaseFinanceiroValorCommand> command = new List<BaseFinanceiroValorCommand>();

            byte qtdAguardandoNsu = 0;

            foreach (var item in valores)
            {
                if (item.TipoPagamento == ETipoPagamento.Dinheiro)
                {
                    // At most one cash command ever exists: the first cash entry creates it and
                    // each later one hands its amount to SomarValor on that same command instead
                    // of adding another.
                    var dinheiro = command.Where(x => x is FinanceiroValorDinheiroCommand).FirstOrDefault();

                    if (dinheiro == null)
                    {
                        // Cash is due today, carries an empty number and is booked to the
                        // ContaGrupoVendaVista group.
                        command.Add(new FinanceiroValorDinheiroCommand(
                                                                        id: Guid.NewGuid(),
                                                                        financeiroId: Guid.Empty,
                                                                        contaId: 1,
                                                                        contaGrupoId: ContaGrupoFatory.ContaGrupoVendaVista().Id,
                                                                        dataVencimento: DateTime.Today,
                                                                        numero: "",
                                                                        valor: item.Valor
                                                                        ));
                    }
                    else
                    {
                        dinheiro.SomarValor(item.Valor);
                    }
                }
                else if (item.TipoPagamento == ETipoPagamento.Prazo)
                {
                    PagamentoViewModel prazo = item;
                    int qtd = 1;

                    // Each installment keeps its own due date and value and is numbered position
                    // over total; e.g. three parcelas give 1/3, 2/3 and 3/3. An empty installment
                    // list adds nothing.
                    foreach (var parcela in prazo.Prazo.Parcelas)
                    {
                        command.Add(new FinanceiroValorPrazoCommand(
                                                                    id: Guid.NewGuid(),
                                                                    financeiroId: Guid.Empty,
                                                                    contaId: 1,
                                                                    contaGrupoId: ContaGrupoFatory.ContaGrupoVendaPrazo().Id,
                                                                    dataVencimento: parcela.DataVencimento,
                                                                    numero: $"{qtd}/{prazo.Prazo.Parcelas.Count}",
                                                                    valor: parcela.Valor
                                                                    ));
                        qtd++;
                    }
                }
                else if (item.TipoPagamento == ETipoPagamento.Deposito || item.TipoPagamento == ETipoPagamento.PixTef || item.TipoPagamento == ETipoPagamento.AutomacaoPix)
                {
                    // Deposito, PixTef and AutomacaoPix share one bank command due today, numbered
                    // 1/1 and tied to the entry's BancoContaId; Bancario must be present, since
                    // the null-forgiving operator does not stop a null from throwing.
                    command.Add(new FinanceiroValorBancarioCommand(
                                                                    id: Guid.NewGuid(),
                                                                    financeiroId: Guid.Empty,
                                                                    contaId: 1,
                                                                    bancoContaId: item.Bancario!.BancoContaId,
                                                                    contaGrupoId: ContaGrupoFatory.VendasBancarioId(),
                                                                    dataVencimento: DateTime.Today,
                                                                    numero: "1/1",
                                                                    valor: item.Valor
                                                                    ));
                }
                else if (item.TipoPagamento == ETipoPagamento.CartaoPos || item.TipoPagamento == ETipoPagamento.CartaoTef)
                {
                    // Read once so that every installment of this payment counts months from the
                    // same day.
                    DateTime hoje = DateTime.Today;

                    qtdAguardandoNsu++;

                    string nsu = item.Cartao!.Nsu;
                    // A null or empty NSU is stored as 000 on every command built for this
                    // payment.
                    if (string.IsNullOrEmpty(nsu))
                        nsu = "000";


                    // Branches on card type; a type that matches none of Parcelado, Debito,
                    // Credito or Predatado adds no command. In each branch tef is true only for
                    // CartaoTef and false for CartaoPos.
                    if (item.Cartao.TipoCartao == ETipoCartao.Parcelado)
                    {
                        List<FinanceiroValorCartaoCommand> commands = [];
                        // Installment i falls due i months after today, so the first is a month
                        // out; AddMonths clamps to month end, so from 31 January the first lands
                        // on the last day of February. Each value and saldo is the total divided
                        // by the installment count, rounded to cents with banker's rounding.
                        for (int i = 1; i <= item.Cartao.Parcelas; i++)
                        {
                            commands.Add(
                                new FinanceiroValorCartaoCommand(
                                    id: Guid.NewGuid(),
                                    financeiroId: Guid.Empty,
                                    contaId: 1,
                                    contaGrupoId: ContaGrupoFatory.ContaGrupoVendaCartao().Id,
                                    dataVencimento: hoje.AddMonths(i),
                                    numero: i.ToString() + "/" + item.Cartao.Parcelas.ToString(),
                                    valor: Math.Round(item.Valor / item.Cartao.Parcelas, 2),
                                    saldo: Math.Round(item.Valor / item.Cartao.Parcelas, 2),
                                    adquirenteMeioId: item.Cartao.AdquirenteMeioId,
                                    cartaoBandeiraId: item.Cartao.CartaoBandeiraId,
                                    tipoCartao: item.Cartao.TipoCartao,
                                    nsu: nsu,
                                    codigoAutorizacao: item.Cartao.CodigoAutorizacao,
                                    dataTransacao: item.Cartao.DataTransacao,
                                    parcelas: item.Cartao.Parcelas,
                                    tef: item.TipoPagamento == ETipoPagamento.CartaoTef
                                ));
                        }

                        //fazendo o ajuste na diferença de valores para a parcela quitar
                        decimal soma = commands.Sum(x => x.Valor);
                        // Rounding can leave the sum short or over; e.g. 100.00 in 3 gives 33.33
                        // each and a sum of 99.99, so the last installment, at index Parcelas - 1,
                        // receives the 0.01 difference through AjustarValorDiferenca.
                        if (item.Valor != soma)
                        {
                            commands[item.Cartao.Parcelas - 1].AjustarValorDiferenca(item.Valor - soma);
                        }

                        // Installments are appended only after the adjustment, so they stay
                        // contiguous and in order in the result.
                        command.AddRange(commands);
                    }
                    else if (item.Cartao.TipoCartao == ETipoCartao.Debito)
                    {
                        // Debito is a single 1/1 receivable for the full value, due today plus the
                        // acquirer's PrazoRecebimentoDebito days; Adquirente must be loaded for
                        // both debit and credit.
                        DateTime vencimento = hoje.AddDays(item.Cartao.Adquirente!.PrazoRecebimentoDebito);

                        command.Add(
                            new FinanceiroValorCartaoCommand(
                                           id: Guid.NewGuid(),
                                           financeiroId: Guid.Empty,
                                           contaId: 1,
                                           contaGrupoId: ContaGrupoFatory.ContaGrupoVendaCartao().Id,
                                           dataVencimento: vencimento,
                                           numero: "1/1",
                                           valor: item.Valor,
                                           saldo: item.Valor,
                                           adquirenteMeioId: item.Cartao.AdquirenteMeioId,
                                           cartaoBandeiraId: item.Cartao.CartaoBandeiraId,
                                           tipoCartao: item.Cartao.TipoCartao,
                                           nsu: nsu,
                                           codigoAutorizacao: item.Cartao.CodigoAutorizacao,
                                           dataTransacao: item.Cartao.DataTransacao,
                                           parcelas: item.Cartao.Parcelas,
                                           tef: item.TipoPagamento == ETipoPagamento.CartaoTef
                                       ));
                    }
                    else if (item.Cartao.TipoCartao == ETipoCartao.Credito)
                    {
                        // Credito likewise yields one 1/1 command due after
                        // PrazoRecebimentoCredito days, even when Parcelas is above one; the count
                        // is only passed through as parcelas.
                        DateTime vencimento = hoje.AddDays(item.Cartao.Adquirente!.PrazoRecebimentoCredito);

                        command.Add(
                              new FinanceiroValorCartaoCommand(
                                              id: Guid.NewGuid(),
                                              financeiroId: Guid.Empty,
                                              contaId: 1,
                                              contaGrupoId: ContaGrupoFatory.ContaGrupoVendaCartao().Id,
                                              dataVencimento: vencimento,
                                              numero: "1/1",
                                              valor: item.Valor,
                                              saldo: item.Valor,
                                              adquirenteMeioId: item.Cartao.AdquirenteMeioId,
                                              cartaoBandeiraId: item.Cartao.CartaoBandeiraId,
                                              tipoCartao: item.Cartao.TipoCartao,
                                              nsu: nsu,
                                              codigoAutorizacao: item.Cartao.CodigoAutorizacao,
                                              dataTransacao: item.Cartao.DataTransacao,
                                              parcelas: item.Cartao.Parcelas,
                                              tef: item.TipoPagamento == ETipoPagamento.CartaoTef
                                          ));
                    }
                    else if (item.Cartao.TipoCartao == ETipoCartao.Predatado)
                    {
                        // Predatado takes its due date from the card entry itself instead of
                        // adding an acquirer delay to today.
                        DateTime vencimento = item.Cartao.DataVencimento;

                        command.Add(
                              new FinanceiroValorCartaoCommand(
                                              id: Guid.NewGuid(),
                                              financeiroId: Guid.Empty,
                                              contaId: 1,
                                              contaGrupoId: ContaGrupoFatory.ContaGrupoVendaCartao().Id,
                                              dataVencimento: vencimento,
                                              numero: "1/1",
                                              valor: item.Valor,
                                              saldo: item.Valor,
                                              adquirenteMeioId: item.Cartao.AdquirenteMeioId,
                                              cartaoBandeiraId: item.Cartao.CartaoBandeiraId,
                                              tipoCartao: item.Cartao.TipoCartao,
                                              nsu: nsu,
                                              codigoAutorizacao: item.Cartao.CodigoAutorizacao,
                                              dataTransacao: item.Cartao.DataTransacao,
                                              parcelas: item.Cartao.Parcelas,
                                              tef: item.TipoPagamento == ETipoPagamento.CartaoTef
                                          ));
                    }
                }
                else if (item.TipoPagamento == ETipoPagamento.Cheque)
                {
                    // Cheque maps one to one, taking due date, number, bank, issuer and CPF from
                    // the cheque details, with saldo starting equal to the value; Cheque must be
                    // present.
                    command.Add(new FinanceiroValorChequeCommand(
                                                                 id: Guid.NewGuid(),
                                                                 financeiroId: Guid.Empty,
                                                                 contaId: 1,
                                                                 contaGrupoId: ContaGrupoFatory.ContaGrupoVendaCheque().Id,
                                                                 dataVencimento: item.Cheque!.DataVencimento,
                                                                 numero: item.Cheque.Numero,
                                                                 valor: item.Valor,
                                                                 saldo: item.Valor,
                                                                 banco: item.Cheque.Banco,
                                                                 emitente: item.Cheque.Emitente,
                                                                 cpf: item.Cheque.Cpf
                        ));
                }
            }

            // The list may be empty when the input is empty or no entry matched a branch.
            return command;
        }
    }
}
