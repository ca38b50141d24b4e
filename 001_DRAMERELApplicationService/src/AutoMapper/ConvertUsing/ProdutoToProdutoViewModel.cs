/*
 * Builds the full product-edit view model from a Produto. Catalogue, fiscal and IBS/CBS fields are
 * copied from the product. The stock section comes from the stock row of the company in
 * LoginCache. Suppliers, ingredients, price tables and non-archived lots are appended to the view
 * model's own lists. RegistrarEventosTabelaPreco is called only after every list is filled.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.ApplicationService.AutoMapper.ConvertUsing
{
    public class ProdutoToProdutoViewModel : ITypeConverter<Produto, ProdutoViewModel>
    {
        public ProdutoViewModel Convert(Produto source, ProdutoViewModel destination, ResolutionContext context)
        {
            if (source == null)
                return null;

            // A fresh instance replaces the destination argument. Every product field shown on the
            // form must be assigned here, because no convention mapping runs alongside this
            // converter.
            destination = new ProdutoViewModel
            {
                Id = source.Id,
                NomeProduto = source.NomeProduto,
                CodigoBarra = source.CodigoBarra,
                FornecedorId = source.FornecedorId,
                UnidadeId = source.UnidadeId,
                ProdutoGrupoId = source.ProdutoGrupoId,
                ProdutoSubgrupoId = source.ProdutoSubgrupoId,
                ProdutoMarcaId = source.ProdutoMarcaId,
                ProdutoModeloId = source.ProdutoModeloId,
                Ncm = source.Ncm,
                Cest = source.Cest,
                Origem = source.Origem,
                PisCofinsCstVenda = source.PisCofinsCstVenda,
                PisCofinsNaturezaReceita = source.PisCofinsNaturezaReceita,
                PisCofinsCstCompra = source.PisCofinsCstCompra,
                CodigoAnp = source.CodigoAnp,
                CodigoAntigo = source.CodigoAntigo,
                BalancaIntegracao = source.BalancaIntegracao,
                BalancaCodigoProduto = source.BalancaCodigoProduto,
                BalancaDiasVencimento = source.BalancaDiasVencimento,
                ProdutoInformacaoNutricionalId = source.ProdutoInformacaoNutricionalId,
                ProdutoInformacaoExtraId = source.ProdutoInformacaoExtraId,
                Sku = source.Sku,
                Customizavel = source.Customizavel,
                CustoBase = source.CustoBase,
                TipoCustoBaseId = source.TipoCustoBaseId,
                CodigoProduto = source.CodigoProduto,
                Imagem = source.Imagem,
                CodigoReferencia = source.CodigoReferencia,
                Referencia = source.Referencia,
                PorcentagemDescontoMaximo = source.PorcentagemDescontoMaximo,
                FamiliaId = source.FamiliaId,
                TextoEtiqueta = source.TextoEtiqueta,
                IbsCbsCST = source.IbsCbsCST,
                IbsCbsClassificacaoTributaria =source.IbsCbsClassificacaoTributaria,
                IbsAliquotaEstadual = source.IbsAliquotaEstadual,
                IbsAliquotaEstadualReducao = source.IbsAliquotaEstadualReducao,
                IbsAliquotaMunicipal = source.IbsAliquotaMunicipal,
                IbsAliquotaMunicipalReducao = source.IbsAliquotaMunicipalReducao,
                CbsAliquota = source.CbsAliquota,
                CbsAliquotaReducao = source.CbsAliquotaReducao,
            };

            // The same per-company lookup as the stock row in the maintenance converter. It reads
            // LoginCache.Empresa.Id, and the first matching row wins.
            var estoque = source.Estoques.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();
            // The stock model is built from that row when the product has one for the current
            // company; otherwise the empty model the view model starts with stays.
            if (estoque != null)
            {
                destination.Estoque = new ProdutoEstoqueViewModel
                {
                    Id = estoque.Id,
                    PrecoCompra = estoque.PrecoCompra,
                    PrecoCusto = estoque.PrecoCusto,
                    Lucro = estoque.Lucro,
                    PrecoVendaVista = estoque.PrecoVendaVista,
                    PrecoVendaPrazo = estoque.PrecoVendaPrazo,
                    Tributo = estoque.Tributo,
                    AliquotaIcms = estoque.AliquotaIcms,
                    ReducaoIcms = estoque.ReducaoIcms,
                    IvaST = estoque.IvaST,
                    Estoque = estoque.Estoque,
                    ProdutoRevenda = estoque.ProdutoRevenda,
                    ProdutoUsoConsumo = estoque.ProdutoUsoConsumo,
                    Ativo = estoque.Ativo,
                    Favorito = estoque.Favorito,
                };
            }

            // For each supplier, the name is read through Fornecedor.Pessoa.Nome, so those
            // navigations must be loaded when Fornecedores is non-null.
            if (source.Fornecedores != null)
            {
                foreach (var fornecedor in source.Fornecedores)
                {
                    destination.Fornecedores.Add(new ViewModels.Cadastros.FornecedorProdutoViewModel
                    {
                        FornecedorId = fornecedor.FornecedorId,
                        Nome = fornecedor.Fornecedor.Pessoa.Nome,
                    });
                }
            }

            // Each ingredient's cost comes from that ingredient's own stock row for the current
            // company. For example, an ingredient with no row for the logged-in company gets
            // PrecoCusto 0 through the ?? fallback.
            foreach (var ingrediente in source.Ingredientes)
            {
                destination.Ingredientes.Add(new ViewModels.Cadastros.ProdutoIngredienteViewModel
                {
                    ProdutoIngredienteId = ingrediente.ProdutoIngredienteId,
                    NomeProduto = ingrediente.Ingrediente.NomeProduto,
                    Quantidade = ingrediente.Quantidade,
                    PrecoCusto = ingrediente.Ingrediente.Estoques.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault()?.PrecoCusto ?? 0
                });
            }

            if (source.ProdutoTabelaPrecos != null)
            {
                // ToList makes a copy so that List.ForEach can be used. The product id is not set
                // on these entries, and the table name comes from the loaded TabelaPreco
                // navigation.
                source.ProdutoTabelaPrecos.ToList().ForEach(x =>
                {
                    destination.TabelaPreco.Add(new ViewModels.Cadastros.ProdutoTabelaPrecoValorViewModel
                    {
                        TabelaPrecoId = x.TabelaPrecoId,
                        NomeTabela = x.TabelaPreco.NomeTabela,
                        Lucro = x.Lucro,
                        PrecoVenda = x.PrecoVenda
                    });
                });
            }

            if (source.Lotes != null)
            {
                // Archived lots are filtered out. For a product with three lots, one of them
                // archived, two lots reach the view model.
                source.Lotes.Where(x => !x.Arquivado).ToList().ForEach(x =>
                {
                    destination.Lotes.Add(new ViewModels.Cadastros.ProdutoLoteViewModel
                    {
                        Id = x.Id,
                        NumeroLote = x.NumeroLote,
                        DataVencimento = x.DataVencimento
                    });
                });
            }

            // Runs after all the TabelaPreco entries have been added, so whatever it registers
            // covers the complete list.
            destination.RegistrarEventosTabelaPreco();

            return destination;
        }
    }
}
