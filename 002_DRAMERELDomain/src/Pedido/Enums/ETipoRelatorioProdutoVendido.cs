/*
 * Selects most-sold or least-sold ordering for the sold-products report, valued 1 and 2.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Pedido.Enums;

public enum ETipoRelatorioProdutoVendido
{
    [Description("MAIS VENDIDOS")]
    MaisVendidos = 1,
    [Description("MENOS VENDIDOS")]
    MenosVendidos = 2
}
