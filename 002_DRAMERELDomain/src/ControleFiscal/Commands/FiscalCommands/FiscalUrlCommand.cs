/*
 * Holds the web service endpoints for one combination of state (Uf), emission environment, sending
 * form and document model. These cover NF-e authorization, query, number disabling, event
 * reception, authorization return and status service, plus the DANFE, QR code and registry query
 * URLs.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;

public class FiscalUrlCommand : Command
{
    /// <summary>
    /// All values arrive positionally, and modelo is followed by nine URL strings in a row.
    /// Swapping two of these arguments still compiles but stores an endpoint under the wrong
    /// property.
    /// </summary>
    public FiscalUrlCommand(string uf, EAmbienteEmissao ambiente, EFormaEnvio formaEnvio, string modelo, string urlNfeAutorizacao, string urlNfeConsulta, string urlNfeInutilizacao, string urlNfeRecepcaoEvento, string urlNfeRetAutorizacao, string urlNfeStatusServico, string urlDanfe, string urlQrcode, string urlConsultaCadastro)
    {
        Uf = uf;
        Ambiente = ambiente;
        FormaEnvio = formaEnvio;
        Modelo = modelo;
        UrlNfeAutorizacao = urlNfeAutorizacao;
        UrlNfeConsulta = urlNfeConsulta;
        UrlNfeInutilizacao = urlNfeInutilizacao;
        UrlNfeRecepcaoEvento = urlNfeRecepcaoEvento;
        UrlNfeRetAutorizacao = urlNfeRetAutorizacao;
        UrlNfeStatusServico = urlNfeStatusServico;
        UrlDanfe = urlDanfe;
        UrlQrcode = urlQrcode;
        UrlConsultaCadastro = urlConsultaCadastro;
    }

    public string Uf { get; private set; }
    public EAmbienteEmissao Ambiente { get; private set; }
    public EFormaEnvio FormaEnvio { get; private set; }
    public string Modelo { get; private set; }
    public string UrlNfeAutorizacao { get; private set; }
    public string UrlNfeConsulta { get; private set; }
    public string UrlNfeInutilizacao { get; private set; }
    public string UrlNfeRecepcaoEvento { get; private set; }
    public string UrlNfeRetAutorizacao { get; private set; }
    public string UrlNfeStatusServico { get; private set; }
    public string UrlDanfe { get; private set; }
    public string UrlQrcode { get; private set; }
    public string UrlConsultaCadastro { get; private set; }
}
