/*
 * Stock update event that copies ten values straight into the base properties. Prices, profit and
 * stock are stored as given, with no rounding, range check or recalculation between them.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEstoqueEvents;

public class ProdutoEstoqueAtualizadoEvent : BaseProdutoEstoqueEvent
{
    public ProdutoEstoqueAtualizadoEvent(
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
        // EmpresaId is a byte, so only values from 0 to 255 fit; a larger company number cannot be
        // passed.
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
