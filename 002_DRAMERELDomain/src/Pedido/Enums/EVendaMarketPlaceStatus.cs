/*
 * Marketplace sale states valued 1 to 3. None is 0, so a default-initialized value matches no
 * member.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Pedido.Enums;

public enum EVendaMarketPlaceStatus
{
    [Description("PENDENTE")]
    Pendente = 1,
    [Description("SEPARANDO")]
    Separando = 2,
    [Description("POSTADO")]
    Postado = 3
}
