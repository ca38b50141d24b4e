/*
 * Tests the inventory service for company 1. Creating an inventory for a date fills one line per
 * product with its stock, cost and sale price, and those lines can then be changed or removed, or
 * the whole inventory deleted. Products come from Dados.NovoProduto with a starting stock, and the
 * expected totals imply a unit cost of 10 and a sale price of 15 for them. Unknown ids produce a
 * different notification for each operation.
 */
using DRAMEREL.ApplicationService.Interfaces.ControleInventario;
using DRAMEREL.ApplicationService.ViewModels.ControleInventario;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Operacoes
{
    /// <summary>
    /// The stock inventory of a date (SPED block H).
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class InventarioTests
    {
        private readonly BancoFixture _fixture;

        public InventarioTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void Inventario_da_data_traz_o_estoque_e_o_custo_dos_produtos_e_aceita_alteracao_e_remocao()
        {
            // The employee who opens the inventory. The open-inventory list is expected to show
            // this employee's name.
            var funcionarioId = Dados.NovoFuncionario(_fixture);
            var produto1 = Dados.NovoProduto(_fixture, estoque: 4);
            var produto2 = Dados.NovoProduto(_fixture, estoque: 2);
            // Dated tomorrow: nothing moved after that date, so each line holds today's stock.
            var data = DateTime.Today.AddDays(1);
            // The inventory is created at 15:00 on the date but looked up by the bare date, so the
            // lookup has to match on the day, not the exact time.
            _fixture.Executar<IInventarioApplicationService>(s => s.Criar(new NovoInventarioViewModel { EmpresaId = 1, FuncionarioId = funcionarioId, DataInventario = data.AddHours(15) })).SemNotificacoes();

            var inventario = _fixture.Consultar<IInventarioApplicationService, InventarioViewModel>(s => s.RecuperarPorDataInventario(1, data));
            var linha = inventario.Produtos.Single(x => x.ProdutoId == produto1.Id);
            // 4 units at a cost of 10 give a Total of 40, and at a sale price of 15 give a
            // TotalVenda of 60.
            Assert.Equal((4m, 10m, 40m, 15m, 60m), (linha.Quantidade, linha.Preco, linha.Total, linha.PrecoVenda, linha.TotalVenda));
            Assert.Equal(produto1.NomeProduto, linha.NomeProduto);
            Assert.Equal(2m, inventario.Produtos.Single(x => x.ProdutoId == produto2.Id).Quantidade);
            Assert.Contains(_fixture.Consultar<IInventarioApplicationService, List<InventarioBuscarViewModel>>(s => s.RecuperaInventariosAbertos(1)), x => x.Id == inventario.Id && x.NomeFuncionario != null);

            // Quantity 7 at a cost of 3 and a sale price of 5 must give Total 21 and TotalVenda
            // 35, so the totals are recomputed from the new values, not kept.
            _fixture.Executar<IInventarioApplicationService>(s => s.AlterarProduto(inventario.Id, new InventarioProdutoViewModel { ProdutoId = produto1.Id, Quantidade = 7, Preco = 3, PrecoVenda = 5 })).SemNotificacoes();
            _fixture.Executar<IInventarioApplicationService>(s => s.RemoverProdutoInventarioPorId(inventario.Id, produto2.Id)).SemNotificacoes();

            var lido = _fixture.Consultar<IInventarioApplicationService, InventarioViewModel>(s => s.RecuperarPorId(inventario.Id));
            linha = lido.Produtos.Single(x => x.ProdutoId == produto1.Id);
            Assert.Equal((7m, 21m, 35m), (linha.Quantidade, linha.Total, linha.TotalVenda));
            Assert.DoesNotContain(lido.Produtos, x => x.ProdutoId == produto2.Id);
            // The lines come back sorted by product name.
            Assert.Equal(lido.Produtos.OrderBy(x => x.NomeProduto).Select(x => x.ProdutoId), lido.Produtos.Select(x => x.ProdutoId));

            _fixture.Executar<IInventarioApplicationService>(s => s.EliminarInventario(inventario.Id)).SemNotificacoes();
            // Once the inventory is deleted, a lookup by its date returns null.
            Assert.Null(_fixture.Consultar<IInventarioApplicationService, InventarioViewModel>(s => s.RecuperarPorDataInventario(1, data)));
        }

        [Fact]
        public void Produto_ou_inventario_desconhecido_notifica()
        {
            // Random ids are used for both inventory and product, so each call fails on its
            // lookup. Each method has its own message wording.
            Assert.Contains(_fixture.Executar<IInventarioApplicationService>(s => s.AlterarProduto(Guid.NewGuid(), new InventarioProdutoViewModel { ProdutoId = Guid.NewGuid(), Quantidade = 1 })), n => n.Value == "O produto não foi localizado!");
            Assert.Contains(_fixture.Executar<IInventarioApplicationService>(s => s.RemoverProdutoInventarioPorId(Guid.NewGuid(), Guid.NewGuid())), n => n.Value == "Produto não encontrado!");
            Assert.Contains(_fixture.Executar<IInventarioApplicationService>(s => s.EliminarInventario(Guid.NewGuid())), n => n.Value == "Id do inventário não localizado!");
        }
    }
}
