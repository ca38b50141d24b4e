/*
 * Stock insertion event that copies ten values straight into the base properties. Prices, profit
 * and stock are stored as given, including negative or zero values, with no rounding.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEstoqueEvents;

public class ProdutoEstoqueInseridoEvent : BaseProdutoEstoqueEvent
{
    public ProdutoEstoqueInseridoEvent(
        Guid id,
        Guid produtoId,
        byte empresaId,
        decimal estoque,
        decimal precoCompra,
        decimal precoCusto,
        decimal lucro,
        decimal precoVendaVista,
        decimal precoVendaPrazo,
        bool ativo)
    {
        Id = id;
        ProdutoId = produtoId;
        EmpresaId = empresaId;
        Estoque = estoque;
        PrecoCompra = precoCompra;
        PrecoCusto = precoCusto;
        Lucro = lucro;
        PrecoVendaVista = precoVendaVista;
        PrecoVendaPrazo = precoVendaPrazo;
        Ativo = ativo;
    }
}
