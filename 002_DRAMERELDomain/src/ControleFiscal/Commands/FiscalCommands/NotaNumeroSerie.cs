/*
 * A document number paired with a series, which can be advanced in place.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;

public class NotaNumeroSerie
{
    public NotaNumeroSerie(int numero, int serie)
    {
        Numero = numero;
        Serie = serie;
    }

    public int Numero { get; private set; }

    public int Serie { get; private set; }

    /// <summary>
    /// Adds one to Numero, and once it passes 9999999 the number wraps to 0 and Serie moves up by
    /// one. For example, number 9999999 in series 1 becomes number 0 in series 2.
    /// </summary>
    public void Incrementar()
    {
        Numero++;

        if (Numero > 9999999)
        {
            Numero = 0;
            Serie++;
        }
    }
}
