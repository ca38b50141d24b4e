/*
 * Wraps a single settable decimal Total.
 */
namespace DRAMEREL.Infrastructure.Result
{
    public class ResultDecimal
    {
        public decimal Total { get; set; }
    }
}
