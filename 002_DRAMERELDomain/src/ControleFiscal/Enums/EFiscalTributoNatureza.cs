using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Tax class that a nature of operation imposes on its items. Cadastro (0) keeps the class of
    /// the product's registration; every other member has the name and number of the matching
    /// EFiscalTributo member, because the item takes the nature's value as its own tax class.
    /// </summary>
    public enum EFiscalTributoNatureza
    {
        [Description("CONFORME CADASTRO DO PRODUTO")]
        Cadastro = 0,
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
        Monofasico = 8
    }
}
