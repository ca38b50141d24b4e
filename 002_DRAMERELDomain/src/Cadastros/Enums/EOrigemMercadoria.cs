/*
 * Goods origins whose implicit values 0 to 8 match the digit that starts each description, so
 * casting a member to int yields the code in its description. Members must stay in this order,
 * since inserting or moving one would shift every later value away from its description prefix.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EOrigemMercadoria
    {
        [Description("0 - NACIONAL")]
        Nacional,
        [Description("1 - PRODUTO IMPORTADO")]
        Importado,
        [Description("2 - IMPORTADO ADQUIRIDO NO MERCATO INTERNO")]
        ImportadoAdquiridoNoMercadoInterno,
        [Description("3 - NACIONAL COM IMPORTAÇÃO MAIOR QUE 40%  E MENOR QUE 70%")]
        NacionalComImportacaoMaiorQue40MenorQue70Porcento,
        [Description("4 - NACIONAL COM IMPORTAÇÃO CONSTANTE NO DECRETO 288/1976")]
        NacionalComImportacaoDecreto288_1967,
        [Description("5 - NACIONAL COM IMPORTAÇÃO MENOR QUE 40%")]
        NacionalComImportacaoMenor40Porcento,
        [Description("6 - IMPORTADO SEM SIMILAR NACIONAL")]
        ImportadoSemSimilarNacional,
        [Description("7 - IMPORTADO ADQUIRIDO NO MERCADO NACIONAL SEM SIMILAR")]
        ImportadoAdquiridoNoMercadoInternoSemSimilar,
        [Description("8 - NACIONAL COM IMPORTAÇÃO MAIOR QUE 70%")]
        NacionalComImportacaoMaior70Porcento
    }
}
