/*
 * Models one value line of a financial record: its amount, open balance, due date and related
 * data. Balance changes go through paired methods. Interest and fines raise Saldo and record a
 * positive FinanceiroValorFluxo, while discounts and receipts lower Saldo and record a negative
 * one, so each flow mirrors its change to the balance. RemoverFluxo reverses a flow by subtracting
 * its signed value, and rewinds the interest date and history for receipt flows.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Model;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValor : Entity
    {
        /// <summary>
        /// Initializes the three collections so AdicionarFluxo can add to them on instances built
        /// through this constructor as well.
        /// </summary>
        protected FinanceiroValor()
        {
            FinanceiroValorAlteracoes = [];
            FinanceiroValorCartoes = [];
            FinanceiroValorFluxos = [];
        }

        /// <summary>
        /// Valor and Saldo are taken separately, so a value can start with an open balance that
        /// differs from its amount.
        /// </summary>
        public FinanceiroValor(Guid id, Guid financeiroId, byte contaId, Guid contaGrupoId, DateTime dataVencimento, string numero, decimal valor, decimal saldo, EEspecieConta contaEspecie, EEspecieValor valorEspecie)
        {
            Id = id;
            FinanceiroId = financeiroId;
            ContaId = contaId;
            ContaGrupoId = contaGrupoId;
            DataVencimento = dataVencimento;
            Numero = numero;
            Valor = valor;
            Saldo = saldo;
            ContaEspecie = contaEspecie;
            ValorEspecie = valorEspecie;
            FinanceiroValorAlteracoes = [];
            FinanceiroValorCartoes = [];
            FinanceiroValorFluxos = [];
        }

        public Guid FinanceiroId { get; private set; }
        public byte ContaId { get; private set; }
        public Guid ContaGrupoId { get; private set; }
        public DateTime DataVencimento { get; private set; }
        public string Numero { get; private set; }
        public decimal Valor { get; private set; }
        public decimal Saldo { get; private set; }
        public EEspecieConta ContaEspecie { get; private set; }
        public EEspecieValor ValorEspecie { get; private set; }

        #region [ NAVIGATION ]

        public virtual Financeiro Financeiro { get; set; }
        public virtual ContaGrupo ContaGrupo { get; set; }
        public virtual FinanceiroValorCheque FinanceiroValorCheque { get; set; }
        /// <summary>
        /// Sets the balance to zero without recording any flow. FinanceiroValorCheque.Baixar uses
        /// this when settling a cheque.
        /// </summary>
        public void ZerarSaldo()
        {
            Saldo = decimal.Zero;
        }
        public virtual ICollection<FinanceiroValorCartao> FinanceiroValorCartoes { get; set; }
        public virtual ICollection<FinanceiroValorAlteracao> FinanceiroValorAlteracoes { get; set; }
        public virtual ICollection<FinanceiroValorFluxo> FinanceiroValorFluxos { get; set; }
        public virtual FinanceiroValorJuro FinanceiroValorJuro { get; set; }
        public virtual FinanceiroValorHistorico FinanceiroValorHistorico { get; set; }
        public virtual FinanceiroValorObservacao Observacao { get; set; }
        public virtual FinanceiroValorDuplicata FinanceiroValorDuplicata { get; set; }
        public virtual FinanceiroValorBanco FinanceiroValorBanco { get; set; }
        public virtual FinanceiroValorBoleto FinanceiroBoleto { get; set; }
        public virtual FinanceiroValorRenegociado Renegociado { get; set; }
        public virtual ICollection<FinanceiroValorProrrogacao> Prorrogacoes { get; set; }
        #endregion

        public FinanceiroValorFluxo AtribuirJuros(Guid lancamentoId, decimal totalJuro)
        {
            // The interest record is created on first use and moved otherwise, so after this call
            // DataJuro is always today.
            if (FinanceiroValorJuro == null)
            {
                FinanceiroValorJuro = new FinanceiroValorJuro(Id, DateTime.Today);
            }
            else
            {
                FinanceiroValorJuro.AlterarDataJuro(DateTime.Today);
            }

            // For example, Saldo 100 with totalJuro 5 becomes 105, and a +5 flow is added under
            // ContaGrupoFatory.JurosId().
            Saldo += totalJuro;

            var fluxo = new FinanceiroValorFluxo(Guid.NewGuid(), lancamentoId, Id, ContaGrupoFatory.JurosId(), totalJuro);

            AdicionarFluxo(fluxo);

            return fluxo;
        }

        public FinanceiroValorFluxo AtribuiDesconto(Guid lancamentoId, decimal totalDesconto)
        {
            // Saldo 105 with totalDesconto 10 becomes 95, and the flow records -10 under
            // ContaGrupoFatory.DescontoId().
            Saldo -= totalDesconto;

            var fluxo = new FinanceiroValorFluxo(Guid.NewGuid(), lancamentoId, Id, ContaGrupoFatory.DescontoId(), -totalDesconto);

            AdicionarFluxo(fluxo);

            return fluxo;
        }
        /// <summary>
        /// Only appends the flow and leaves Saldo alone. A caller adding a flow directly must
        /// adjust the balance itself.
        /// </summary>
        public void AdicionarFluxo(FinanceiroValorFluxo valorFluxo)
        {
            FinanceiroValorFluxos.Add(valorFluxo);
        }

        public FinanceiroValorFluxo AtribuirRecebimento(Guid lancamentoId, decimal valorRecebido)
        {
            // The receipt flow uses this value's own ContaGrupoId, which is the group RemoverFluxo
            // compares against. Saldo 95 receiving 95 ends at 0 with a -95 flow.
            Saldo -= valorRecebido;

            var fluxo = new FinanceiroValorFluxo(Guid.NewGuid(), lancamentoId, Id, ContaGrupoId, -valorRecebido);

            AdicionarFluxo(fluxo);

            return fluxo;
        }

        /// <summary>
        /// Reports the ValidationResult held by the base Entity; this class adds no rule of its
        /// own.
        /// </summary>
        public override bool EhValido()
        {
            return ValidationResult.IsValid;
        }

        public void RemoverFluxo(FinanceiroValorFluxo fluxo)
        {
            // Subtracts the flow's signed amount. Removing a -95 receipt raises Saldo by 95, and
            // removing a +5 interest flow lowers it by 5. FinanceiroValorFluxos itself is left
            // unchanged here.
            Saldo -= fluxo.Valor;

            if (FinanceiroValorHistorico != null && fluxo.ContaGrupoId == ContaGrupoId)
            {
                var dataLancamento = DataVencimento;

                if (FinanceiroValorFluxos.Count > 0)
                {
                    // Takes the latest other flow in the same group by posting date, which needs
                    // each flow's Lancamento loaded. If there is none, the due date is used.
                    var ultimoFluxo = FinanceiroValorFluxos.Where(x => x.ContaGrupoId == ContaGrupoId && x.Id != fluxo.Id)
                        .OrderBy(x => x.Lancamento.DataLancamento)
                        .LastOrDefault();

                    if (ultimoFluxo != null)
                    {
                        dataLancamento = ultimoFluxo.Lancamento.DataLancamento;
                    }
                }

                AtualizarDataJuro(dataLancamento);

                // The history date moves to that date, and the flow's signed value is added to the
                // history amount.
                FinanceiroValorHistorico.AlterarHistorico(dataLancamento, fluxo.Valor);
            }
        }
        private void AtualizarDataJuro(DateTime dataJuro)
        {
            if (FinanceiroValorJuro != null)
            {
                FinanceiroValorJuro.AlterarDataJuro(dataJuro);
            }
        }

        public void TrocarEspecieConta(EEspecieConta especie)
        {
            ContaEspecie = especie;
        }

        public void AlterarDataVencimento(DateTime dataVencimento)
        {
            DataVencimento = dataVencimento;
            // Moving the due date also moves DataJuro to it when an interest record exists.
            AtualizarDataJuro(dataVencimento);
        }

        public void AlterarContaGrupoId(Guid contaGrupoId)
        {
            ContaGrupoId = contaGrupoId;
        }

        public void AlterarValor(decimal valor)
        {
            Valor = valor;
            // Resets Saldo to the new amount and drops whatever earlier flows did to it. For
            // example, Valor 100 with Saldo 20 becomes Valor 150 and Saldo 150, while the flows
            // stay as they were.
            Saldo = valor;
        }

        public void AlterarNumero(string numero)
        {
            Numero = numero;
        }

        internal FinanceiroValorFluxo AtribuirMulta(Guid lancamentoId, decimal totalMulta)
        {
            // Works like AtribuirJuros under ContaGrupoFatory.MultaId(), but leaves the interest
            // record untouched.
            Saldo += totalMulta;

            var fluxo = new FinanceiroValorFluxo(Guid.NewGuid(), lancamentoId, Id, ContaGrupoFatory.MultaId(), totalMulta);

            AdicionarFluxo(fluxo);

            return fluxo;
        }
    }

}
