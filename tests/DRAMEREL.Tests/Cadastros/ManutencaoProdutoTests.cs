/*
 * Exercises the bulk product maintenance service against the shared test database. Each test makes
 * two fresh products in a group of its own, calls one maintenance operation on their ids, and
 * reads the result back through the same service's item list for that group. The notifications of
 * every call go through Mensagens, so a failing Assert.Empty prints them. One test edits a stock
 * row directly through the database context and puts it back before it ends.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    [Collection(BancoCollection.Nome)]
    public class ManutencaoProdutoTests
    {
        private readonly BancoFixture _fixture;

        public ManutencaoProdutoTests(BancoFixture fixture)
        {
            _fixture = fixture;
            // Fails every test of the class at once if the fixture reported notifications while
            // preparing the database.
            Assert.Empty(fixture.NotificacoesInicio.Mensagens());
        }

        /// <summary>
        /// A new unit and group on each call keep the group's item list down to exactly these two
        /// products, whatever other tests leave behind.
        /// </summary>
        private (Guid grupoId, List<Guid> ids) DoisProdutos(string codigoBarra1 = null, string codigoBarra2 = null)
        {
            var unidadeId = ProdutosDeTeste.NovaUnidade(_fixture);
            var grupoId = ProdutosDeTeste.NovoGrupo(_fixture);
            return (grupoId, new List<Guid>
            {
                ProdutosDeTeste.NovoProduto(_fixture, grupoId, unidadeId, codigoBarra1),
                ProdutosDeTeste.NovoProduto(_fixture, grupoId, unidadeId, codigoBarra2)
            });
        }

        [Fact]
        public void Ncm_e_preco_de_venda_mudam_em_todos_os_produtos_da_lista()
        {
            var (grupoId, ids) = DoisProdutos();

            Assert.Empty(_fixture.Executar<IManutencaoProdutoApplicationService>(s => s.AtualizarNcm(ids, "21069090")).Mensagens());
            Assert.Empty(_fixture.Executar<IManutencaoProdutoApplicationService>(s => s.AtualizarTabelaPrecoPrecoVenda(ids, TabelaPreco.Factory.Vista.Id, 12m)).Mensagens());

            var itens = ProdutosDeTeste.ItensDoGrupo(_fixture, grupoId);
            // Compares the two id sets sorted, since the order of the items is not part of what is
            // checked.
            Assert.Equal(ids.OrderBy(x => x).ToList(), itens.Select(x => x.Id).OrderBy(x => x).ToList());
            Assert.All(itens, item =>
            {
                Assert.Equal("21069090", item.Ncm);
                // There must be exactly one cash-table row per product: (12 - 10) / 10 x 100 gives
                // the 20 below.
                var vista = Assert.Single(item.TabelaPreco, x => x.TabelaPrecoId == TabelaPreco.Factory.Vista.Id);
                Assert.Equal(12m, vista.PrecoVenda);
                // Margin over the cost of 10.
                Assert.Equal(20m, vista.Lucro);
            });
        }

        [Fact]
        public void Ajuste_de_estoque_deixa_cada_produto_com_a_quantidade_dada()
        {
            var (grupoId, ids) = DoisProdutos();

            Assert.Empty(_fixture.Executar<IManutencaoProdutoApplicationService>(s => s.AjustarEstoque(ids, 7.5m)).Mensagens());

            Assert.All(ProdutosDeTeste.ItensDoGrupo(_fixture, grupoId), item => Assert.Equal(7.5m, item.Estoque));
        }

        [Fact]
        public void Produto_sem_estoque_da_empresa_fica_na_lista_sem_os_valores_de_estoque()
        {
            var (grupoId, ids) = DoisProdutos();
            using var contexto = new DRAMERELContext();
            // Single throws unless the product has exactly one stock row for company 1, which the
            // helper's insert is expected to leave.
            var estoque = contexto.ProdutosEstoques.Single(x => x.ProdutoId == ids[0] && x.EmpresaId == 1);
            contexto.ProdutosEstoques.Remove(estoque);
            contexto.SaveChanges();
            try
            {
                var itens = ProdutosDeTeste.ItensDoGrupo(_fixture, grupoId);
                // With its stock row gone, the product is still listed with its cost read as 0,
                // while the second product keeps its 10.
                Assert.Equal(0m, itens.Single(x => x.Id == ids[0]).PrecoCusto);
                Assert.Equal(10m, itens.Single(x => x.Id == ids[1]).PrecoCusto);
            }
            finally
            {
                // The SPED of other tests reads every product's row, so the row goes back.
                contexto.ProdutosEstoques.Add(estoque);
                // The removed instance is added back, so this SaveChanges inserts the same row
                // again.
                contexto.SaveChanges();
            }
        }

        [Fact]
        public void Produtos_eliminados_saem_da_lista_e_voltam_ao_restaurar()
        {
            var (grupoId, ids) = DoisProdutos();

            Assert.Empty(_fixture.Executar<IManutencaoProdutoApplicationService>(s => s.Eliminar(ids)).Mensagens());
            Assert.Empty(ProdutosDeTeste.ItensDoGrupo(_fixture, grupoId));
            // Eliminated products stay stored, because the list with eliminados set returns both
            // of them.
            Assert.Equal(2, ProdutosDeTeste.ItensDoGrupo(_fixture, grupoId, eliminados: true).Count);

            Assert.Empty(_fixture.Executar<IManutencaoProdutoApplicationService>(s => s.Restaurar(ids)).Mensagens());
            Assert.Equal(2, ProdutosDeTeste.ItensDoGrupo(_fixture, grupoId).Count);
        }

        [Fact]
        public void Codigo_de_barras_de_outro_produto_e_recusado_e_nada_muda()
        {
            // Random 13-character codes, 789 plus ten digits, so these products rarely share a
            // code with products from other tests.
            var codigoBarra1 = "789" + Random.Shared.NextInt64(1_000_000_000, 9_999_999_999);
            var codigoBarra2 = "789" + Random.Shared.NextInt64(1_000_000_000, 9_999_999_999);
            var (grupoId, ids) = DoisProdutos(codigoBarra1, codigoBarra2);

            var notificacoes = _fixture.Executar<IManutencaoProdutoApplicationService>(s => s.AtualizarCodigoBarra(ids[1], codigoBarra1));

            // The rejection is keyed CodigoBarra, and the second product still has its own code
            // afterwards.
            Assert.Contains(notificacoes, x => x.Key == "CodigoBarra");
            Assert.Equal(codigoBarra2, ProdutosDeTeste.ItensDoGrupo(_fixture, grupoId).Single(x => x.Id == ids[1]).CodigoBarra);
        }
    }
}
