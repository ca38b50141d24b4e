/*
 * Declares the four recipient manifestation actions on a document identified by its access key,
 * each reporting success as a bool.
 */
namespace DRAMEREL.ApplicationService.Interfaces.ControleFiscal
{
    public interface IManifestacaoApplicationService
    {
        bool CienciaOperacao(string chaveAcesso);
        bool ConfirmarOperacao(string chaveAcesso);
        bool DesconhecimentoOperacao(string chaveAcesso);
        bool OperacaoNaoRealizada(string chaveAcesso, string justificativa);
    }
}
