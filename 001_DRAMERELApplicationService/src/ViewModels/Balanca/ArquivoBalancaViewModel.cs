namespace DRAMEREL.ApplicationService.ViewModels.Balanca;

/// <summary>
/// A product file for a scale: its file name and its text content.
/// </summary>
public class ArquivoBalancaViewModel
{
    public string NomeArquivo { get; set; }
    public string Conteudo { get; set; }
}
