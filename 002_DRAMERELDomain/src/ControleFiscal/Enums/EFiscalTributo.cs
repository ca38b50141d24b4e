using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// ICMS tax class of a product; the CST or CSOSN of each item is derived from it. Tributado is
    /// 1, the database default of the tax class columns; the rest follow the order of the ECF
    /// totalisers (T, F, I, N, S) and then the classes with no totaliser of their own.
    /// </summary>
    public enum EFiscalTributo
    {
        [Description("TRIBUTADO")]
        Tributado = 1,
        [Description("SUBSTITUIÇÃO TRIBUTÁRIA")]
        SubstituicaoTributaria = 2,
        [Description("ISENTO")]
        Isento = 3,
        [Description("NÃO TRIBUTADO")]
        NaoTributado = 4,
        [Description("SERVIÇOS (ISS)")]
        Servicos = 5,
        [Description("OUTROS")]
        Outros = 6,
        [Description("DIFERIDO")]
        Diferido = 7,
        [Description("MONOFÁSICO")]
        Monofasico = 8,
        [Description("SIMPLES NACIONAL")]
        Simples = 9,
        [Description("ICMS COBRADO ANTERIORMENTE")]
        ICMSCobradoAnteriormente = 10
    }
}
