using System.ComponentModel;

namespace DRAMEREL.Domain.Pedido.Enums;

public enum ECanalVendaOrigem
{
    [Description("TODOS OS CANAIS DE VENDA")]
    Todos = 0,
    [Description("VENDA BALCÃO")]
    Balcao = 1,
    [Description("VENDA MARKETPLACE")]
    Marketplaces = 2
}
