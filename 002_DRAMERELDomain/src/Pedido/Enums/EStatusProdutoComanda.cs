/*
 * Item states within a comanda, valued 0 to 2 in the order Pendente, Producao, Entregue.
 */
namespace DRAMEREL.Domain.Pedido.Enums;

public enum EStatusProdutoComanda
{
    Pendente = 0,
    Producao = 1,
    Entregue = 2,
}
