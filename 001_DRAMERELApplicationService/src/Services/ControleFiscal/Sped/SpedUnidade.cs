/*
 * Holds a unit code and description; Usada starts false and is left for callers to set.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped;

public class SpedUnidade
{
    public SpedUnidade(string unidade, string descricao)
    {
        Unidade = unidade;
        Descricao = descricao;
    }
    public string Unidade { get; set; }
    public string Descricao { get; set; }
    public bool Usada { get; set; }
}
