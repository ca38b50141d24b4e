/*
 * Comanda operation kinds with explicit values; 2 is unassigned, so Venda stays 3.
 */
namespace DRAMEREL.Domain.Pedido.Enums;

public enum EComandaOperacao
{
    Incluir = 0,
    Estorno = 1,
    Venda = 3,
}
