namespace DRAMEREL.Domain.Core.Commands
{
    /// <summary>
    /// A date range for query filters; either end may be left empty.
    /// </summary>
    public class PeriodoDatasCommand
    {
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }
    }
}
