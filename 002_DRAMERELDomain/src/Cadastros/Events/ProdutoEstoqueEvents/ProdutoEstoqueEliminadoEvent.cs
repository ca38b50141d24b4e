/*
 * Stock removal event that still carries the full ten-value snapshot, the same fields as the
 * insert and update events, copied without any checks.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEstoqueEvents;

public class ProdutoEstoqueEliminadoEvent : BaseProdutoEstoqueEvent
{
    public ProdutoEstoqueEliminadoEvent(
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
