/*
 * Covers the additional-item service for products. An item tied to a fresh product and the
 * logged-in company is inserted, has its price changed, is read by id and found by the product's
 * bar code, and is then eliminated. A second test ties an item to a product id that does not exist
 * and expects the failure under the Commit key, with nothing stored.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoAdicionalCommand;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    [Collection(BancoCollection.Nome)]
    public class ProdutoAdicionalTests
    {
        private readonly BancoFixture _fixture;

        public ProdutoAdicionalTests(BancoFixture fixture)
        {
            _fixture = fixture;
            // Stops the class early if the fixture's database setup produced notifications.
            Assert.Empty(fixture.NotificacoesInicio.Mensagens());
        }

        [Fact]
        public void Adicional_alterado_volta_pelo_id_e_pela_procura_do_codigo_de_barras_e_sai_ao_eliminar()
        {
            // A random code starting with 789, so the bar code search below matches only this
            // product.
            var codigoBarra = "789" + Random.Shared.NextInt64(1_000_000_000, 9_999_999_999);
            var produtoId = ProdutosDeTeste.NovoProduto(_fixture, ProdutosDeTeste.NovoGrupo(_fixture), ProdutosDeTeste.NovaUnidade(_fixture), codigoBarra);
            var adicional = new ProdutoAdicionalViewModel { ProdutoId = produtoId, EmpresaId = LoginCache.Empresa.Id, Quantidade = 1, Preco = 2.5m };

            Assert.Empty(_fixture.Executar<IProdutoAdicionalApplicationService>(s => s.Inserir(adicional)).Mensagens());
            adicional.Preco = 3m;
            Assert.Empty(_fixture.Executar<IProdutoAdicionalApplicationService>(s => s.Atualizar(adicional)).Mensagens());

            // Reads back 3, the updated price, rather than the 2.5 the item was inserted with.
            Assert.Equal(3m, _fixture.Consultar<IProdutoAdicionalApplicationService, ProdutoAdicionalViewModel>(s => s.RecuperarPorId(adicional.Id)).Preco);
            // Procura finds the item through its product's bar code, and exactly one match is
            // expected.
            var achado = Assert.Single(_fixture.Consultar<IProdutoAdicionalApplicationService, List<ProdutoAdicionalBuscarCommand>>(s => s.Procura(codigoBarra)));
            Assert.Equal(produtoId, achado.ProdutoId);

            Assert.Empty(_fixture.Executar<IProdutoAdicionalApplicationService>(s => s.Eliminar(adicional.Id)).Mensagens());
            Assert.Null(_fixture.Consultar<IProdutoAdicionalApplicationService, ProdutoAdicionalViewModel>(s => s.RecuperarPorId(adicional.Id)));
        }

        [Fact]
        public void Adicional_de_produto_que_nao_existe_nao_e_gravado()
        {
            var adicional = new ProdutoAdicionalViewModel { ProdutoId = Guid.NewGuid(), EmpresaId = LoginCache.Empresa.Id, Quantidade = 1, Preco = 2.5m };

            var notificacoes = _fixture.Executar<IProdutoAdicionalApplicationService>(s => s.Inserir(adicional));

            // The refusal comes under the Commit key rather than under a field's key.
            Assert.Contains(notificacoes, x => x.Key == "Commit");
            Assert.Null(_fixture.Consultar<IProdutoAdicionalApplicationService, ProdutoAdicionalViewModel>(s => s.RecuperarPorId(adicional.Id)));
        }
    }
}
