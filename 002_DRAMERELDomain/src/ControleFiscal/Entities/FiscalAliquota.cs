namespace DRAMEREL.Domain.ControleFiscal.Entities
{
    /// <summary>
    /// ICMS rate between an origin and a destination state; the pair is the table's key, so the
    /// class has no Id of its own.
    /// </summary>
    public class FiscalAliquota
    {
        protected FiscalAliquota()
        {
        }

        public string UfOrigem { get; private set; }
        public string UfDestino { get; private set; }
        public decimal Aliquota { get; private set; }
        public bool Conveniado { get; private set; }
        public bool GNRE { get; private set; }
        public decimal ReducaoRevendedor { get; private set; }
    }
}
