/*
 * Represents one financial posting for a person and a company. It holds the FinanceiroValor
 * entries that make up its amounts, along with optional cash, series and renegotiation details.
 * The nested FinanceiroFactory.NovoFinanceiro turns a list of payment commands into those entries:
 * it creates the Financeiro, then walks the commands in order, picking for each kind a group, due
 * date, parcel label and account kind and attaching bank, card or cheque details.
 * LoginCache.Empresa must be set before calling it, since the company id is read from there.
 * AdicionarValor is the path the factory uses to attach entries.
 */
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class Financeiro : Entity
    {
        /// <summary>
        /// A null or empty historico is stored as "", so Historico is never null right after
        /// construction, while documento is kept as given. FinanceiroValores starts as an empty
        /// list so that AdicionarValor can append straight away.
        /// </summary>
        public Financeiro(Guid id, byte empresaId, Guid lancamentoId, Guid pessoaId, DateTime dataLancamento, string historico, ETipoConta conta, string documento, bool eliminado)
        {
            Id = id;
            EmpresaId = empresaId;
            LancamentoId = lancamentoId;
            PessoaId = pessoaId;
            DataLancamento = dataLancamento;
            Historico = historico;
            if (string.IsNullOrEmpty(historico))
                Historico = "";
            Conta = conta;
            Documento = documento;
            Eliminado = eliminado;
            FinanceiroValores = new List<FinanceiroValor>();
        }

        public byte EmpresaId { get; private set; }
        public Guid LancamentoId { get; private set; }
        public Guid PessoaId { get; private set; }
        public DateTime DataLancamento { get; private set; }
        public string Historico { get; private set; }
        public ETipoConta Conta { get; private set; }
        public string Documento { get; private set; }
        public bool Eliminado { get; private set; }

        public virtual Pessoa Pessoa { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual Lancamento Lancamento { get; set; }
        public virtual ICollection<FinanceiroValor> FinanceiroValores { get; set; }
        public virtual CaixaFinanceiro CaixaFinanceiro { get; set; }
        public virtual FinanceiroSerie FinanceiroSerie { get; set; }
        public virtual FinanceiroRenegociacao FinanceiroRenegociacao { get; set; }

        public static class FinanceiroFactory
        {
            /// <summary>
            /// historico, grupoId and caixaAberturaId are optional. A non-null grupoId replaces the
            /// default group for every value kind, while caixaAberturaId reaches only the cheque
            /// details.
            /// </summary>
            public static Financeiro NovoFinanceiro(Guid lancamentoId, Guid pessoaId, string? historico, ETipoConta tipoConta, string documento, List<BaseFinanceiroValorCommand> valores, Guid? grupoId = null, Guid caixaAberturaId = default)
            {
                // The Id is a new Guid, the company comes from LoginCache.Empresa and
                // DataLancamento is the current local time. Eliminado starts as false.
                var financeiro = new Financeiro(Guid.NewGuid(), LoginCache.Empresa.Id, lancamentoId, pessoaId, DateTime.Now, historico, tipoConta, documento, false);

                // cartaoSeq numbers the card commands in list order across all card types. Because
                // it is a byte, it wraps back to 0 after 255 in the default unchecked context.
                byte cartaoSeq = 0;
                int prazoSeq = 0;
                // totalPrazo is counted over the whole list before the loop, so each label already
                // knows the final count. With three prazo commands mixed among others, the labels
                // read "1/3", "2/3" and "3/3" whatever sits between them.
                var totalPrazo = valores.Where(x => x is FinanceiroValorPrazoCommand).Count();
                foreach (var valor in valores)
                {
                    // This check runs before the type checks, so every kind of value in a Despesa
                    // goes through InverteSinal when positive; values at zero or below are left
                    // alone. The command itself is changed, so each Valor read further down sees
                    // the adjusted amount.
                    if (tipoConta == ETipoConta.Despesa && valor.Valor > 0)
                        valor.InverteSinal();

                    // Commands are dispatched by runtime type, and a command that matches none of
                    // these branches adds nothing to the Financeiro.
                    if (valor is FinanceiroValorDinheiroCommand)
                    {
                        // Cash is due today with an empty label and is booked to Caixa under
                        // VendaVista by default, whatever tipoConta is. Both amount arguments
                        // receive the same Valor.
                        var dinheiro = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, grupoId == null ? ContaGrupo.ContaGrupoFatory.ContaGrupoVendaVista().Id : grupoId.Value, DateTime.Today, "", valor.Valor, valor.Valor, EEspecieConta.Caixa, EEspecieValor.Dinheiro);
                        // Cash and bank values get AtribuirRecebimento for their full Valor at
                        // creation, while prazo, card and cheque values are built without it.
                        dinheiro.AtribuirRecebimento(lancamentoId, dinheiro.Valor);

                        financeiro.AdicionarValor(dinheiro);
                    }
                    else if (valor is FinanceiroValorBancarioCommand)
                    {
                        // Bank values follow the same default group rule as prazo (Compras for a
                        // Despesa, VendasPrazo otherwise) and the same account kind (ContasPagar
                        // for a Despesa, ContasReceber otherwise). Unlike prazo, they always carry
                        // the single parcel label "1/1".
                        var deposito = new FinanceiroValor(
                            Guid.NewGuid(), financeiro.Id, 1, 
                            grupoId == null ? tipoConta == ETipoConta.Despesa ? ContaGrupo.ContaGrupoFatory.ComprasId() : ContaGrupo.ContaGrupoFatory.VendasPrazoId() : grupoId.Value,(valor as FinanceiroValorBancarioCommand).DataVencimento, "1/1", valor.Valor, valor.Valor,
                            tipoConta == ETipoConta.Despesa ? EEspecieConta.ContasPagar : EEspecieConta.ContasReceber,
                            EEspecieValor.Deposito
                        );
                        // The bank detail is keyed by the value's Id, points at the command's
                        // BancoContaId and starts in SemConciliacao status.
                        deposito.FinanceiroValorBanco = new FinanceiroValorBanco(
                            deposito.Id, 
                            (valor as FinanceiroValorBancarioCommand).BancoContaId,
                            EStatusBancario.SemConciliacao,
                            "");
                        deposito.AtribuirRecebimento(lancamentoId, deposito.Valor);
                        financeiro.AdicionarValor(deposito);
                    }
                    else if (valor is FinanceiroValorPrazoCommand)
                    {
                        prazoSeq++;
                        // Each prazo command becomes one parcel due on its own DataVencimento and
                        // labelled prazoSeq/totalPrazo.
                        financeiro.AdicionarValor(new FinanceiroValor(
                            Guid.NewGuid(), financeiro.Id, 1,
                            grupoId == null ? tipoConta == ETipoConta.Despesa ? ContaGrupo.ContaGrupoFatory.ComprasId() : ContaGrupo.ContaGrupoFatory.VendasPrazoId() : grupoId.Value,
                            (valor as FinanceiroValorPrazoCommand).DataVencimento, $"{prazoSeq}/{totalPrazo}", valor.Valor, valor.Valor,
                            tipoConta == ETipoConta.Despesa ? EEspecieConta.ContasPagar : EEspecieConta.ContasReceber,
                            EEspecieValor.Prazo
                        ));
                    }
                    else if (valor is FinanceiroValorCartaoCommand)
                    {
                        var cartao = valor as FinanceiroValorCartaoCommand;
                        // agora is today's date with no time part, and it serves only as the base
                        // for the Debito and Credito due dates.
                        var agora = DateTime.Today;
                        cartaoSeq++;

                        // By default, card values go to Cartao under VendaCartao, each with one
                        // FinanceiroValorCartao keyed by its Id. That detail carries cartaoSeq and
                        // a transaction date that falls back to DateTime.Now when the command has
                        // none. The four card types differ only in due date and label. A
                        // TipoCartao outside these cases adds no value, though cartaoSeq has
                        // already advanced.
                        switch (cartao.TipoCartao)
                        {
                            case ETipoCartao.Parcelado:
                                // Parcelado takes both its due date and its label from the
                                // command, using DataVencimento and Numero, and Numero also
                                // becomes the card detail's number.
                                var valorParcelado = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1,
                                   grupoId == null ? ContaGrupo.ContaGrupoFatory.ContaGrupoVendaCartao().Id : grupoId.Value, cartao.DataVencimento, $"{cartao.Numero}", valor.Valor, valor.Valor, 
                                   EEspecieConta.Cartao, EEspecieValor.Cartao);

                                valorParcelado.FinanceiroValorCartoes.Add(new FinanceiroValorCartao(Guid.NewGuid(), valorParcelado.Id, cartao.AdquirenteMeioId, cartao.CartaoBandeiraId, ETipoCartao.Parcelado, cartao.Numero, cartao.DataTransacao == null ? DateTime.Now : cartao.DataTransacao.Value, cartao.Nsu, cartao.CodigoAutorizacao,
                                        cartaoSeq, cartao.Tef, ""));
                                financeiro.AdicionarValor(valorParcelado);
                                break;

                            case ETipoCartao.Debito:
                                // Debito falls due two days after today, so a sale made on day d
                                // is due on day d + 2.
                                var valorDebito = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1,
                                    grupoId == null ? ContaGrupo.ContaGrupoFatory.ContaGrupoVendaCartao().Id : grupoId.Value, agora.AddDays(2), $"1/1", valor.Valor, valor.Valor,
                                    EEspecieConta.Cartao, EEspecieValor.Cartao);

                                valorDebito.FinanceiroValorCartoes.Add(new FinanceiroValorCartao(Guid.NewGuid(), valorDebito.Id, cartao.AdquirenteMeioId, cartao.CartaoBandeiraId, ETipoCartao.Debito, $"1/1", cartao.DataTransacao == null ? DateTime.Now : cartao.DataTransacao.Value, cartao.Nsu, cartao.CodigoAutorizacao,
                                        cartaoSeq, cartao.Tef, ""));

                                financeiro.AdicionarValor(valorDebito);
                                break;

                            case ETipoCartao.Credito:
                                // Credito falls due two calendar months after today through
                                // AddMonths, so a sale on the 31st lands on the last day of a
                                // shorter target month.
                                var valorCredito = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1,
                                    grupoId == null ? ContaGrupo.ContaGrupoFatory.ContaGrupoVendaCartao().Id : grupoId.Value, agora.AddMonths(2), $"1/1", valor.Valor, valor.Valor,
                                    EEspecieConta.Cartao, EEspecieValor.Cartao);

                                valorCredito.FinanceiroValorCartoes.Add(new FinanceiroValorCartao(Guid.NewGuid(), valorCredito.Id, cartao.AdquirenteMeioId, cartao.CartaoBandeiraId, ETipoCartao.Credito, $"1/1", cartao.DataTransacao == null ? DateTime.Now : cartao.DataTransacao.Value, cartao.Nsu, cartao.CodigoAutorizacao,
                                        cartaoSeq, cartao.Tef, ""));

                                financeiro.AdicionarValor(valorCredito);
                                break;

                            case ETipoCartao.Predatado:
                                // Predatado uses the command's DataVencimento with the fixed label
                                // "1/1".
                                var valorPredatado = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1,
                                    grupoId == null ? ContaGrupo.ContaGrupoFatory.ContaGrupoVendaCartao().Id : grupoId.Value, cartao.DataVencimento, $"1/1", valor.Valor, valor.Valor,
                                    EEspecieConta.Cartao, EEspecieValor.Cartao);

                                valorPredatado.FinanceiroValorCartoes.Add(new FinanceiroValorCartao(Guid.NewGuid(), valorPredatado.Id, cartao.AdquirenteMeioId, cartao.CartaoBandeiraId, ETipoCartao.Predatado, $"1/1", cartao.DataTransacao == null ? DateTime.Now : cartao.DataTransacao.Value, cartao.Nsu, cartao.CodigoAutorizacao,
                                        cartaoSeq, cartao.Tef, ""));

                                financeiro.AdicionarValor(valorPredatado);
                                break;
                        }
                    }
                    else if (valor is FinanceiroValorChequeCommand)
                    {
                        // Cheque values default to the VendaCheque group and are booked to Caixa
                        // with an empty label, falling due on the command's DataVencimento.
                        var cheque = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1,
                            grupoId == null ? ContaGrupo.ContaGrupoFatory.ContaGrupoVendaCheque().Id : grupoId.Value, (valor as FinanceiroValorChequeCommand).DataVencimento, "", valor.Valor, valor.Valor,
                            EEspecieConta.Caixa, EEspecieValor.Cheque);

                        // The cheque detail is keyed by the value id, and is
                        // stored with status Empresa against the given cash-register opening.
                        cheque.FinanceiroValorCheque = new FinanceiroValorCheque(cheque.Id,
                                (valor as FinanceiroValorChequeCommand).Banco,
                                (valor as FinanceiroValorChequeCommand).Numero,
                                (valor as FinanceiroValorChequeCommand).Emitente,
                                new Cadastros.ValueObject.CPFCNPJ((valor as FinanceiroValorChequeCommand).Cpf), false, EStatusCheque.Empresa, caixaAberturaId);
                        financeiro.AdicionarValor(cheque);
                    }
                }

                // No validation runs here, and FinanceiroValores holds the created entries in the
                // order of the command list.
                return financeiro;
            }
        }
        /// <summary>
        /// This runs no rules of its own and only reports what ValidationResult already holds.
        /// </summary>
        public override bool EhValido()
        {
            return ValidationResult.IsValid;
        }

        /// <summary>
        /// AlterarPessoaId is public, but the date, history and document setters below are
        /// internal, so only code in this assembly can change those fields. None of these methods
        /// checks its input, and AlterarHistorico stores null as it is, unlike the constructor.
        /// </summary>
        public void AlterarPessoaId(Guid pessoaId)
        {
            PessoaId = pessoaId;
        }
        internal void AlterarDataLancamento(DateTime dataLancamento)
        {
            DataLancamento = dataLancamento;
        }
        internal void AlterarHistorico(string historico)
        {
            Historico = historico;
        }
        internal void AlterarDocumento(string documento)
        {
            Documento = documento;
        }

        /// <summary>
        /// Appends the value without checking for duplicates or that its FinanceiroId matches this
        /// Id.
        /// </summary>
        public void AdicionarValor(FinanceiroValor valor)
        {
            FinanceiroValores.Add(valor);
        }
    }
}
