using System.ComponentModel;

namespace DRAMEREL.Domain.ControleMDFe.Enums
{
    /// <summary>
    /// Kind of issuer of the manifest, numbered as the MDF-e tpEmit code.
    /// </summary>
    public enum ETipoEmissorMDFe
    {
        [Description("1 - PRESTADOR DE SERVIÇO DE TRANSPORTE")]
        PrestadorServicoTransporte = 1,
        [Description("2 - TRANSPORTADOR DE CARGA PRÓPRIA")]
        TransportadorCargaPropria = 2,
        [Description("3 - PRESTADOR DE SERVIÇO DE TRANSPORTE QUE EMITIRÁ CT-E GLOBALIZADO")]
        PrestadorServicoCteGlobalizado = 3
    }
}
