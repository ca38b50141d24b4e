/*
 * Tests the cost-base type service and its effect on the products that use a type. A type with
 * value 2 is inserted and found by id and by name. Changing its value recomputes each linked
 * product's cost from the product's own base, and either keeps the margin and moves the price or
 * keeps the price. A type still used by a product is refused on elimination and stays readable.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    [Collection(BancoCollection.Nome)]
    public class TipoCustoBaseTests
    {
        private readonly BancoFixture _fixture;

        public TipoCustoBaseTests(BancoFixture fixture)
        {
            _fixture = fixture;
            // Checks the fixture's setup notifications before any test of the class runs.
            Assert.Empty(fixture.NotificacoesInicio.Mensagens());
        }

        private TipoCustoBaseViewModel NovoTipo()
        {
            // Each call makes a new type with a unique name, value 2 and reference 0. The view
            // model given to Inserir is returned, so the tests later alter and delete the type
            // through it.
            var tipo = new TipoCustoBaseViewModel { NomeCusto = "CUSTO TESTE " + ProdutosDeTeste.Sufixo(), Sigla = "CT", ValorCusto = 2, CustoReferencia = 0 };
            Assert.Empty(_fixture.Executar<ITipoCustoBaseApplicationService>(s => s.Inserir(tipo)).Mensagens());
            return tipo;
        }

        [Fact]
        public void Tipo_inserido_volta_pelo_id_e_pela_procura_do_nome()
        {
            var tipo = NovoTipo();

            Assert.Equal(tipo.NomeCusto, _fixture.Consultar<ITipoCustoBaseApplicationService, TipoCustoBaseViewModel>(s => s.ObterPorId(tipo.Id)).NomeCusto);
            // The unique name leaves exactly one match, and its value is the 2 it was created
            // with.
            var achado = Assert.Single(_fixture.Consultar<ITipoCustoBaseApplicationService, List<TipoCustoBaseViewModel>>(s => s.Procurar(tipo.NomeCusto)));
            Assert.Equal(2m, achado.ValorCusto);
        }

        [Fact]
        public void Novo_valor_refaz_o_custo_e_o_preco_dos_produtos_do_tipo()
        {
            var tipo = NovoTipo();
            // The product's base of 5 is multiplied by the type's value when the type changes, as
            // the numbers below show.
            var produtoId = ProdutosDeTeste.NovoProduto(_fixture, ProdutosDeTeste.NovoGrupo(_fixture), ProdutosDeTeste.NovaUnidade(_fixture), tipoCustoBaseId: tipo.Id, custoBase: 5);

            tipo.ValorCusto = 3;
            // False means the margin stays and the price follows the new cost.
            tipo.ManterPrecoVenda = false;
            Assert.Empty(_fixture.Executar<ITipoCustoBaseApplicationService>(s => s.Alterar(tipo)).Mensagens());

            // The type itself now stores 3.
            Assert.Equal(3m, _fixture.Consultar<ITipoCustoBaseApplicationService, TipoCustoBaseViewModel>(s => s.ObterPorId(tipo.Id)).ValorCusto);
            // Cost 5 x 3 = 15; the margin of 50 is kept, so the cash price becomes 22.50.
            var estoque = _fixture.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(produtoId)).Estoque;
            Assert.Equal(15m, estoque.PrecoCusto);
            Assert.Equal(50m, estoque.Lucro);
            Assert.Equal(22.5m, estoque.PrecoVendaVista);
        }

        [Fact]
        public void Valor_zero_mantendo_o_preco_de_venda_zera_o_custo_e_guarda_o_preco()
        {
            var tipo = NovoTipo();
            var produtoId = ProdutosDeTeste.NovoProduto(_fixture, ProdutosDeTeste.NovoGrupo(_fixture), ProdutosDeTeste.NovaUnidade(_fixture), tipoCustoBaseId: tipo.Id, custoBase: 5);

            tipo.ValorCusto = 0;
            // True means the stored cash price is kept instead of applying the margin to the new
            // cost.
            tipo.ManterPrecoVenda = true;
            Assert.Empty(_fixture.Executar<ITipoCustoBaseApplicationService>(s => s.Alterar(tipo)).Mensagens());

            // Cost 5 x 0 = 0 (no margin over nothing): the cash price of 15 stays.
            var estoque = _fixture.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(produtoId)).Estoque;
            Assert.Equal(0m, estoque.PrecoCusto);
            Assert.Equal(15m, estoque.PrecoVendaVista);
        }

        [Fact]
        public void Tipo_com_produtos_nao_e_eliminado()
        {
            var tipo = NovoTipo();
            ProdutosDeTeste.NovoProduto(_fixture, ProdutosDeTeste.NovoGrupo(_fixture), ProdutosDeTeste.NovaUnidade(_fixture), tipoCustoBaseId: tipo.Id, custoBase: 5);

            // The product made above still uses this type.
            var notificacoes = _fixture.Executar<ITipoCustoBaseApplicationService>(s => s.Eliminar(tipo.Id));

            Assert.Contains(notificacoes, x => x.Value.StartsWith("Não é possível eliminar o custo base"));
            // The refused type is still there.
            Assert.NotNull(_fixture.Consultar<ITipoCustoBaseApplicationService, TipoCustoBaseViewModel>(s => s.ObterPorId(tipo.Id)));
        }
    }
}
