/*
 * Declares the SAT device calls. Every member takes a session number and returns a string, and all
 * except IAtivarSat also take an activation code. Sale data travels as XmlDocument values.
 */
using System.Xml;

namespace DRAMEREL.ApplicationService.Interfaces.SAT;

public interface IComunicacaoSat
{
    string IAssociarAssinatura(int numeroSessao, string codigoAtivacao, string cnpjInclude,
        string assinaturaBase64CNPJs);

    /// <summary>
    /// The certificate type uses the fully qualified SAT enum, whose members start at 1.
    /// </summary>
    string IAtivarSat(int numeroSessao, Services.SAT.Enums.ETipoCertificado tipoCertificado, string codigoAtivacao,
        string cnpjContribuinte, string codigoUf);

    string IAtualizarSoftwareSAT(int numeroSessao, string codigoAtivacao);

    string IBloquearSAT(int numeroSessao, string codigoAtivacao);

    /// <summary>
    /// The document is passed by ref, so the implementation may give the caller a new XmlDocument
    /// instance, not just edit the one it passed.
    /// </summary>
    string ICancelarUltimaVenda(int numeroSessao, string codigoAtivacao, string chaveAcesso,
        ref XmlDocument xmlCancelamento);

    string IComunicarCertificadoICPBrasil(int numeroSessao, string codigoAtivacao, string certificado);

    string IConfiguraIterfaceDeRede(int numeroSessao, string codigoAtivacao, XmlDocument configuracao);

    /// <summary>
    /// Two session numbers: numeroSessao numbers this call, and NumeroSessaoConsulta names the
    /// earlier session being queried.
    /// </summary>
    string IConsultarNumeroSessao(int numeroSessao, string codigoAtivacao, int NumeroSessaoConsulta);

    string IConsultarStatusOperacional(int numeroSessao, string codigoAtivacao);

    string IDesbloquearSAT(int numeroSessao, string codigoAtivacao);

    /// <summary>
    /// Passed by ref like the cancellation document, so the caller's variable may point to a
    /// replaced document afterwards.
    /// </summary>
    string IEnviarDadosVenda(int numeroSessao, string codigoAtivacao, ref XmlDocument xmlVenda);

    string IExtrairLogs(int numeroSessao, string codigoAtivacao);

    /// <summary>
    /// Unlike IEnviarDadosVenda, the sale document is passed by value here, so the caller's
    /// reference cannot be replaced.
    /// </summary>
    string ITestaFimAFim(int numeroSessao, string codigoAtivacao, XmlDocument xmlVenda);
}
