using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// PIS/COFINS CST for sales, numbered as the official output codes (01 to 09 and 49). Codes
    /// read as text are cast straight into it and written back with two digits.
    /// </summary>
    public enum EFiscalCstPisCofinsSaida
    {
        [Description("01 - OPERAÇÃO TRIBUTÁVEL COM ALÍQUOTA BÁSICA")]
        TributadoAliquotaBasica = 1,
        [Description("02 - OPERAÇÃO TRIBUTÁVEL COM ALÍQUOTA DIFERENCIADA")]
        TributadoAliquotaDiferenciada = 2,
        [Description("03 - OPERAÇÃO TRIBUTÁVEL COM ALÍQUOTA POR UNIDADE DE MEDIDA DE PRODUTO")]
        TributadoAliquotaUnidadeMedida = 3,
        [Description("04 - OPERAÇÃO TRIBUTÁVEL MONOFÁSICA - REVENDA A ALÍQUOTA ZERO")]
        MonofasicoRevendaAliquotaZero = 4,
        [Description("05 - OPERAÇÃO TRIBUTÁVEL POR SUBSTITUIÇÃO TRIBUTÁRIA")]
        SubstituicaoTributaria = 5,
        [Description("06 - OPERAÇÃO TRIBUTÁVEL A ALÍQUOTA ZERO")]
        AliquotaZero = 6,
        [Description("07 - OPERAÇÃO ISENTA DA CONTRIBUIÇÃO")]
        Isento = 7,
        [Description("08 - OPERAÇÃO SEM INCIDÊNCIA DA CONTRIBUIÇÃO")]
        SemIncidencia = 8,
        [Description("09 - OPERAÇÃO COM SUSPENSÃO DA CONTRIBUIÇÃO")]
        Suspensao = 9,
        [Description("49 - OUTRAS OPERAÇÕES DE SAÍDA")]
        OutrasOperacoesSaida = 49
    }
}
