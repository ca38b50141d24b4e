/*
 * Declares e-mail sending and SMTP settings access, each scoped by a byte company id.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Mensagens;

namespace DRAMEREL.ApplicationService.Interfaces.Mensagens;

public interface IEmailApplicationService
{
    void Enviar(byte empresaId, EmailViewModel email);
    ServidorEmailViewModel ObterConfiguracaoSmtp(byte empresaId);
    /// <summary>
    /// The byte here is named id, but it fills the same company-id slot as in the other two
    /// members.
    /// </summary>
    void AtualizarConfiguracaoSmtp(byte id, ServidorEmailViewModel config);
}
