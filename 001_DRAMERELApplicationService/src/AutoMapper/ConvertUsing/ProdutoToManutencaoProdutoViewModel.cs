/*
 * Builds the product-maintenance grid row from a Produto. Catalogue and tax fields are copied from
 * the product itself. Prices, tax and stock come from the product's stock row for the company held
 * in LoginCache. Each price-table link becomes one price entry added through AdicionarTabelaPreco.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.ApplicationService.AutoMapper.ConvertUsing;

public class ProdutoToManutencaoProdutoViewModel : ITypeConverter<Produto, ManutencaoProdutoItemViewModel>
{
    public ManutencaoProdutoItemViewModel Convert(Produto source, ManutencaoProdutoItemViewModel destination, ResolutionContext context)
    {
        if (source == null)
            return null;

        destination = new ManutencaoProdutoItemViewModel
        {
            Id = source.Id,
            NomeProduto = source.NomeProduto,
            CodigoBarra = source.CodigoBarra,
            ProdutoGrupoId = source.ProdutoGrupoId,
            ProdutoSubgrupoId = source.ProdutoSubgrupoId,
            ProdutoMarcaId = source.ProdutoMarcaId,
            Ncm = source.Ncm,
            Cest = source.Cest,
            Origem = source.Origem,
            PisCofinsCstVenda = source.PisCofinsCstVenda,
            NaturezaReceita = source.PisCofinsNaturezaReceita,
            PisCofinsCstCompra = source.PisCofinsCstCompra,
            Sku = source.Sku,
        };


        // The row is chosen by comparing against the static LoginCache.Empresa, so a company must
        // be set there before mapping. If several rows match, the first one wins.
        var estoque = source.Estoques.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();

        // The stock values are read straight off that entry when the product has a stock row
        // for the current company.
        if (estoque != null)
        {
            destination.PrecoCompra = estoque.PrecoCompra;
            destination.PrecoCusto = estoque.PrecoCusto;
            destination.Tributo = estoque.Tributo;
            // The stock row's AliquotaIcms fills the view model's AliquotaIcmsIss.
            destination.AliquotaIcmsIss = estoque.AliquotaIcms;
            destination.ReducaoIcms = estoque.ReducaoIcms;
            destination.Estoque = estoque.Estoque;
        }

        foreach (var tabelaPreco in source.ProdutoTabelaPrecos)
        {
            // Entries go through AdicionarTabelaPreco rather than straight into a list. NomeTabela
            // is read from the TabelaPreco navigation, so that navigation must be loaded on each
            // link.
            destination.AdicionarTabelaPreco(
                new ProdutoTabelaPrecoValorViewModel
                {
                    ProdutoId = tabelaPreco.ProdutoId,
                    TabelaPrecoId = tabelaPreco.TabelaPrecoId,
                    Lucro = tabelaPreco.Lucro,
                    NomeTabela = tabelaPreco.TabelaPreco.NomeTabela,
                    PrecoVenda = tabelaPreco.PrecoVenda
                });
        }

        return destination;
    }
}
