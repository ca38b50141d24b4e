/*
 * Holds one nullable net sales total. Because it is nullable, an absent value can be told apart
 * from a total of zero.
 */
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.Dashboard.Commands
{
    public class TotalVendasViewCommand
    {
        protected TotalVendasViewCommand()
        {

        }

        public TotalVendasViewCommand(decimal? totalLiquido)
        {
            TotalLiquido = totalLiquido;
        }

        public decimal? TotalLiquido { get; private set; }
    }
}
