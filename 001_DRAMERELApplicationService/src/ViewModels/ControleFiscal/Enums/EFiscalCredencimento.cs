namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal.Enums;

/// <summary>
/// Declares fiscal accreditation states numbered 0 to 4; default(EFiscalCredencimento) is
/// NaoCredenciado.
/// </summary>
public enum EFiscalCredencimento
{
    NaoCredenciado = 0,
    Credenciado = 1,
    CredenciadoComObrigatoriedadeTodasOperacoes = 2,
    CredenciadoComObrigatoriedadeParcial = 3,
    SefazNaoForneceInformacao = 4
}
