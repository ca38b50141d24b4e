/*
 * Formats SPED 1600 and 1601 lines from one payer's card credit and debit totals.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped;

public class SpedValoresCartao
{
    public Guid PessoaId { get; set; }
    public decimal TotalCredito { get; set; }
    public decimal TotalDebito { get; set; }

    public string Registro1600()
    {
        return
            "|1600|" + PessoaId + "|" +
            TotalCredito.ToString("#############0.00") + "|" +
            TotalDebito.ToString("#############0.00") + "|";
    }

    /// <summary>
    /// Writes credit plus debit in a single field: 300.00 plus 200.00 gives 500.00.
    /// </summary>
    public string Registro1601()
    {
        return
            "|1601|" + PessoaId + "||" +
            (TotalCredito + TotalDebito).ToString("#############0.00") + "|||";
    }
}
