/*
 * Holds one open receivable instalment and derives, from Saldo and today's date, its overdue days,
 * fine, interest and corrected total. Multa and Juros return a value set through their setters
 * when that value is non-zero. Otherwise they compute from DuplicataMulta or TaxaJuros counted
 * from DataJuro, and TotalCorrigido combines both with Saldo and TotalDesconto. Every derived
 * value depends on DateTime.Today, so one instance can read differently on different days.
 */
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class FinanceiroPendenteViewCommand
    {
        public bool Marca { get; set; }
        public Guid FinanceiroId { get; set; }
        public Guid FinanceiroValorId { get; set; }
        public Guid LancamentoId { get; set; }
        public string Numero { get; set; }

        public int? NumeroDuplicata { get; set; }

        /// <summary>
        ///     Número do cupom fiscal da venda
        /// </summary>
        public int? NumeroCupom { get; set; }

        /// <summary>
        ///     Número da Nota
        /// </summary>
        public int? NumeroNota { get; set; }

        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataJuro { get; set; }
        private decimal _valor;
        public decimal Valor
        {
            get => _valor;
            set => _valor = value;
        }
        public decimal ValorRecebido { get; set; }
        public Guid? VendaId { get; set; }
        public string Observacao { get; set; }

        public int DiasVencido
        {
            get
            {
                // Zero when nothing is owed or the due date is still ahead. Otherwise it counts
                // whole calendar days between midnight of both dates, so a due date of yesterday
                // at 23:00 gives 1.
                if (Saldo == decimal.Zero) return 0;
                if (DateTime.Today.Subtract(DataVencimento).TotalDays < 0) return 0;
                return new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0)
                  .Subtract(new DateTime(DataVencimento.Year, DataVencimento.Month, DataVencimento.Day, 0, 0, 0))
                  .Days;
            }
        }


        public decimal DuplicataMulta { get; set; }
        public bool MultaComputada { get; set; }
        private decimal _multa = decimal.Zero;
        public decimal Multa {
            get
            {
                // Returns any non-zero value, whether it was assigned or cached by an earlier
                // read.
                if (_multa != decimal.Zero) return _multa;
                if (Saldo < decimal.Zero) return decimal.Zero;
                if (DuplicataMulta == decimal.Zero) return decimal.Zero;

                _multa = decimal.Zero;

                // Charged only after DataJuro has passed and while MultaComputada is false. For
                // example, Saldo 200 with DuplicataMulta 2 gives 4, which stays in _multa for
                // later reads.
                if (DateTime.Today.Subtract(DataJuro).TotalDays > 0 && !MultaComputada)
                    _multa = Saldo * DuplicataMulta / 100;   

                return _multa;
            }
            set => _multa = value;
        }

        public decimal TaxaJuros { get; set; }

        private decimal _juros = decimal.Zero;

        /// <summary>
        ///     Este juros refere-se à taxa de juros de pagamento fora da data do vencimento
        /// </summary>
        public decimal Juros
        {
            get {
                // Unlike Multa, computed interest is not stored, so each read recomputes it.
                if (_juros != decimal.Zero) return _juros;
                if (Saldo < decimal.Zero) return decimal.Zero;
                if (TaxaJuros == decimal.Zero) return decimal.Zero;

                decimal calculoJuros = 0;

                if (DateTime.Today.Subtract(DataJuro).TotalDays > 0) 
                {
                    // Takes a daily share of a monthly rate: days since DataJuro times TaxaJuros /
                    // 30 / 100, with fractional days if DataJuro carries a time. For example, 15
                    // days at 3 with Saldo 1000 give 15.00.
                    calculoJuros = Convert.ToDecimal(DateTime.Today.Subtract(DataJuro).TotalDays) * TaxaJuros / 30 / 100;
                    calculoJuros = System.Math.Round((Saldo * calculoJuros), 2);
                }                

                return calculoJuros;
            }
            set => _juros = value;
        }


        public decimal Saldo { get; set; }

        /// <summary>
        /// For example, Saldo 1000, Juros 15, Multa 20 and TotalDesconto 5 give 1030.
        /// </summary>
        public decimal TotalCorrigido => Saldo + Juros - TotalDesconto + Multa;

        public Guid FuncionarioId { get; set; }
        public string FuncionarioNome { get; set; }
        public decimal TotalDesconto { get; set; }
        public List<VendaItemViewModel> Produtos { get; set; }        
    }
}
