/*
 * Product search fields with explicit values: NomeProduto 1 and Referencia 2.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EProdutoBusca
    {
        [Description("&NOME")]
        NomeProduto = 1,
        [Description("&REFERÊNCIA")]
        Referencia = 2
    }
}
