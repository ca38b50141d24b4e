namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

/// <summary>
/// Result of a credit check: the document looked up, when, and the bureau's answer.
/// </summary>
public class SpcConsultaViewModel
{
    public string Documento { get; set; }

    public DateTime DataConsulta { get; set; }

    /// <summary>
    /// Null when the bureau gave no answer.
    /// </summary>
    public SpcConsultaRetornoViewModel Retorno { get; set; }

    public SpcConsultaViewModel()
    {
    }
}
