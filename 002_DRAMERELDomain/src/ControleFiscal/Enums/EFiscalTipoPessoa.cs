using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Kind of recipient, which picks the CFOP family of an item; a company counts as a
    /// contributor when it holds a state registration.
    /// </summary>
    public enum EFiscalTipoPessoa
    {
        [Description("PESSOA FÍSICA")]
        PessoaFisica = 1,
        [Description("PESSOA JURÍDICA CONTRIBUINTE")]
        PessoaJuridicaContribuinte = 2,
        [Description("PESSOA JURÍDICA NÃO CONTRIBUINTE")]
        PessoaJuridicaNaoContribuinte = 3,
        [Description("PRODUTOR RURAL")]
        Rural = 4
    }
}
