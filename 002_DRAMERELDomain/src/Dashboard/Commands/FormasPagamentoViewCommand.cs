/*
 * Pairs a payment kind with its amount for the dashboard. The protected constructor allows
 * creation without arguments, and the public one sets both values.
 */
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Domain.Dashboard.Commands
{
    public class FormasPagamentoViewCommand
    {
        #region Entity
        protected FormasPagamentoViewCommand()
        {

        }
        #endregion

        public FormasPagamentoViewCommand(EEspecieValor valorEspecie, decimal valor)
        {
            ValorEspecie = valorEspecie;
            Valor = valor;
        }
        public EEspecieValor ValorEspecie { get; set; }
        public decimal Valor { get; set; }
    }
}
