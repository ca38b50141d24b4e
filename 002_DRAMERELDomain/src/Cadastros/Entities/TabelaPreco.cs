/*
 * Named price table with a shortcut letter and a flag for covering all products.
 * ProdutoTabelaPrecos holds the per-product prices.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class TabelaPreco : Entity
{
    public TabelaPreco(Guid id, string nomeTabela, string letraAtalho, bool todosProdutos)
    {
        Id = id;
        NomeTabela = nomeTabela;
        LetraAtalho = letraAtalho;
        TodosProdutos = todosProdutos;
    }
    public string NomeTabela { get; private set; }
    public string LetraAtalho { get; private set; }
    public bool TodosProdutos { get; private set; }
    public virtual ICollection<ProdutoTabelaPreco> ProdutoTabelaPrecos { get; set; }

    protected TabelaPreco() { }

    public static class Factory
    {
        public static TabelaPreco Vista => new TabelaPreco(Guid.Parse("edcf293d-3d0c-4507-bf25-c2c3be54740f"), "PREÇO VISTA", "I", true);
        public static TabelaPreco Prazo => new TabelaPreco(Guid.Parse("d652cb06-c9ab-4ab4-9d74-cad3af773b5b"), "PREÇO PRAZO", "R", true);
    }
}
