/*
 * Initial focus of a new sale: Produto (0) or Cliente (1).
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum ENovaVendaFocoInicial
    {
        [Description("FOCO NO PRODUTO")]
        Produto,
        [Description("FOCO NO CLIENTE")]
        Cliente
    }
}
