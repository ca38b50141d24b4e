using System.ComponentModel;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal.Enums;

/// <summary>
/// Declares the SPED file purpose; each Description begins with the member's own number, so 1 reads
/// "1 - REMESSA ARQUIVO ORIGINAL".
/// </summary>
public enum ESpedFinalidadeArquivo
{
    [Description("1 - REMESSA ARQUIVO ORIGINAL")]
    RemessaOriginal = 1,
    [Description("2 - REMESSA ARQUIVO SUBSTITUIÇÃO")]
    RemessaSubstituta = 2
}
