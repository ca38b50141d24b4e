/*
 * Holds a group name, an amount and a value kind, all with private setters that only this class
 * can assign.
 */
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class PagamentoContaEspecieCommand
    {
        public string NomeGrupo { get; private set; }
        public decimal Valor { get; private set; }
        public EEspecieValor ValorEspecie { get; private set; }

        public PagamentoContaEspecieCommand()
        {
        }
    }
}
