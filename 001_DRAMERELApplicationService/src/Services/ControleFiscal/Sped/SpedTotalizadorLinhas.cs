/*
 * Holds a totalizer label and a line count, exactly as passed to the constructor.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped;

public class SpedTotalizadorLinhas
{
    public SpedTotalizadorLinhas(string totalizador, int quantidade)
    {
        Totalizador = totalizador;
        Quantidade = quantidade;
    }

    public string Totalizador { get; set; }
    public int Quantidade { get; set; }
}
