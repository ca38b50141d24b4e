using System;

namespace DRAMEREL.Domain.Pedido.Commands.RelatorioCommands
{
    /// <summary>
    /// Payments of the effected sales of one employee in one month (MesAno as "MM/YYYY"), one
    /// total per kind of value.
    /// </summary>
    public class ResumoValoresVendaCommand
    {
        public Guid FuncionarioId { get; set; }
        public string MesAno { get; set; }
        /// <summary>
        /// The employee's name.
        /// </summary>
        public string Nome { get; set; }
        public decimal Dinheiro { get; set; }
        public decimal Cheque { get; set; }
        public decimal Cartao { get; set; }
        public decimal Prazo { get; set; }
        public decimal Bancario { get; set; }
        public decimal Total { get; set; }
    }
}
