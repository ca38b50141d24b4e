using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Freight arrangement, numbered as the NF-e modFrete code; SPED writes the same number as
    /// IND_FRT.
    /// </summary>
    public enum EFiscalModalidadeFrete
    {
        [Description("0 - CONTRATAÇÃO DO FRETE POR CONTA DO REMETENTE (CIF)")]
        ContratacaoRemetente = 0,
        [Description("1 - CONTRATAÇÃO DO FRETE POR CONTA DO DESTINATÁRIO (FOB)")]
        ContratacaoDestinatario = 1,
        [Description("2 - CONTRATAÇÃO DO FRETE POR CONTA DE TERCEIROS")]
        ContratacaoTerceiros = 2,
        [Description("3 - TRANSPORTE PRÓPRIO POR CONTA DO REMETENTE")]
        TransporteProprioRemetente = 3,
        [Description("4 - TRANSPORTE PRÓPRIO POR CONTA DO DESTINATÁRIO")]
        TransporteProprioDestinatario = 4,
        [Description("9 - SEM OCORRÊNCIA DE TRANSPORTE")]
        SemOcorrenciaTransporte = 9
    }
}
