/*
 * Builds the records other tests need through the same application services the program uses: a
 * unit, a product group, and products with fixed tax and price values. Each creation is asserted
 * to be free of notifications. The helpers also read the bulk-maintenance rows of a group and turn
 * notifications into text. A random suffix keeps the names and unit codes of different calls apart
 * in the shared database.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// What a valid product needs, made through the services as the caller makes it: a unit and a
    /// group of the test's own, then products with cost 10 and cash price 15 (margin 50).
    /// </summary>
    internal static class ProdutosDeTeste
    {
        /// <summary>
        /// The notifications of a call as text, so that a failed Assert.Empty shows them.
        /// </summary>
        public static IEnumerable<string> Mensagens(this List<DomainNotification> notificacoes) => notificacoes.Select(x => $"{x.Key}: {x.Value}");

        /// <summary>
        /// Six uppercase hexadecimal characters taken from a new Guid, giving for example the unit
        /// code T3FA85F.
        /// </summary>
        public static string Sufixo() => Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();

        public static string NovaUnidade(BancoFixture fixture)
        {
            var unidade = new UnidadeViewModel { Id = "T" + Sufixo(), Descricao = "UNIDADE DE TESTE", FracaoUnitaria = 1 };
            Assert.Empty(fixture.Executar<IUnidadeApplicationService>(s => s.Inserir(unidade)).Mensagens());
            // The unit's code is its Id, which is chosen here rather than by the service.
            return unidade.Id;
        }

        public static Guid NovoGrupo(BancoFixture fixture)
        {
            var grupo = new ProdutoGrupoViewModel { NomeGrupo = "GRUPO TESTE " + Sufixo() };
            Assert.Empty(fixture.Executar<IProdutoGrupoApplicationService>(s => s.Inserir(grupo)).Mensagens());
            // Returns the group's Id as it stands after Inserir, which the callers then use as its
            // key.
            return grupo.Id;
        }

        /// <summary>
        /// Callers pass a cost-base type and base, or a different NCM or ANP code, only when they
        /// need them; otherwise there is no bar code, no type, a base of 0 and NCM 22021000.
        /// </summary>
        public static Guid NovoProduto(BancoFixture fixture, Guid grupoId, string unidadeId, string codigoBarra = null, Guid? tipoCustoBaseId = null, decimal custoBase = 0, string ncm = "22021000", string codigoAnp = null)
        {
            var produto = new ProdutoViewModel
            {
                NomeProduto = "PRODUTO TESTE " + Sufixo(),
                ProdutoGrupoId = grupoId,
                UnidadeId = unidadeId,
                CodigoBarra = codigoBarra,
                Ncm = ncm,
                CodigoAnp = codigoAnp,
                PisCofinsCstVenda = EFiscalCstPisCofinsSaida.TributadoAliquotaBasica,
                PisCofinsCstCompra = EFiscalCstPisCofinsEntrada.CreditoReceitaTributadaMercadoInterno,
                TipoCustoBaseId = tipoCustoBaseId,
                CustoBase = custoBase,
                Estoque = new ProdutoEstoqueViewModel
                {
                    Tributo = EFiscalTributo.Tributado,
                    AliquotaIcms = 17,
                    PrecoCompra = 10,
                    PrecoCusto = 10,
                    Lucro = 50,
                    PrecoVendaVista = 15,
                    PrecoVendaPrazo = 15,
                    ProdutoRevenda = true,
                    Ativo = true
                }
            };
            // The cash-table row repeats the stock's margin of 50 and price of 15 (10 plus 50% is
            // 15), so both places hold the same price.
            produto.TabelaPreco.Add(new ProdutoTabelaPrecoValorViewModel { TabelaPrecoId = TabelaPreco.Factory.Vista.Id, Lucro = 50, PrecoVenda = 15 });

            // Inserir must return no notifications; if it does, the calling test stops here with
            // the messages shown.
            Assert.Empty(fixture.Executar<IProdutoApplicationService>(s => s.Inserir(produto)).Mensagens());
            return produto.Id;
        }

        /// <summary>
        /// The bulk maintenance rows of one group, as the maintenance screen reads them.
        /// </summary>
        public static List<ManutencaoProdutoItemViewModel> ItensDoGrupo(BancoFixture fixture, Guid grupoId, bool eliminados = false)
        {
            // eliminados chooses between the active products and the eliminated ones.
            return fixture.Consultar<IManutencaoProdutoApplicationService, List<ManutencaoProdutoItemViewModel>>(
                s => s.RecuperarItens(new ManutencaoProdutoFiltroViewModel { ProdutoGrupoId = grupoId, ProdutosEliminados = eliminados }));
        }
    }
}
