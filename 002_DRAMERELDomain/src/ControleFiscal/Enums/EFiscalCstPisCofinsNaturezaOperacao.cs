using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// PIS/COFINS CST that a nature of operation imposes. Cadastro (0) keeps the CST of the
    /// product's registration; OutrasOperacoes carries the official code 99.
    /// </summary>
    public enum EFiscalCstPisCofinsNaturezaOperacao
    {
        [Description("CONFORME CADASTRO DO PRODUTO")]
        Cadastro = 0,
        [Description("99 - OUTRAS OPERAÇÕES")]
        OutrasOperacoes = 99
    }
}
