/*
 * Exercises stock movements through the application service against the shared database. An entry
 * adds to a product's stock and an exit subtracts from it. Eliminating a movement reverses its
 * effect, and AtualizarEstoque sets the stock to a given quantity. It also checks that eliminating
 * a branch's adjustment leaves the logged-in company's stock alone. Movement groups are checked
 * through insert, text search, rename and removal, and a duplicate Id is refused. Each test makes
 * its own product or group, so quantities read back hold only what the test did.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Valores.Commands.MovimentacaoEstoqueGrupoCommands;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using DRAMEREL.Tests.Vendas;
using Xunit;

namespace DRAMEREL.Tests.Estoque
{
    [Collection(BancoCollection.Nome)]
    public class MovimentacaoEstoqueTests
    {
        private readonly BancoFixture _fixture;

        public MovimentacaoEstoqueTests(BancoFixture fixture)
        {
            _fixture = fixture;
            // Stops each test early if the fixture's setup left notifications.
            Assert.Empty(fixture.NotificacoesInicio.Mensagens());
        }

        [Fact]
        public void Entrada_soma_ao_estoque_saida_tira_e_a_consulta_lista_a_movimentacao()
        {
            var produtoId = EstoqueDeTeste.NovoProduto(_fixture);
            // Kept in a variable because its Id and group id are queried and eliminated later.
            var entrada = EstoqueDeTeste.Movimentacao(EFiscalTipoOperacao.Entrada, produtoId, 5);

            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Inserir(entrada)).Mensagens());
            Assert.Equal(5m, EstoqueDeTeste.Estoque(_fixture, produtoId));

            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Inserir(EstoqueDeTeste.Movimentacao(EFiscalTipoOperacao.Saida, produtoId, 2))).Mensagens());
            Assert.Equal(3m, EstoqueDeTeste.Estoque(_fixture, produtoId));

            // Filters by the entry's group, and the group can hold movements of other tests. For
            // that reason Single picks by the entry's Id and asserts exactly one match.
            var consulta = _fixture.Consultar<IMovimentacaoEstoqueApplicationService, List<MovimentacaoConsultaViewModel>>(
                s => s.RetornarConsultaPorFiltro(new MovimentacaoConsultaFiltroViewModel { MovimentacaoGrupoId = entrada.MovimentacaoEstoqueGrupoId }));
            var linha = Assert.Single(consulta, x => x.MovimentacaoId == entrada.Id);
            Assert.Equal(EFiscalTipoOperacao.Entrada, linha.Operacao);
            // A total of 50 for the five units entered means 10 per unit.
            Assert.Equal(50m, linha.Total);

            var produtos = _fixture.Consultar<IMovimentacaoEstoqueApplicationService, List<ProdutoVisualizaViewModel>>(s => s.RecuperarProdutosDaMovimentacaoPorId(entrada.Id));
            Assert.Equal(5m, Assert.Single(produtos).Quantidade);
        }

        [Fact]
        public void Eliminar_a_movimentacao_desfaz_o_estoque_e_o_ajuste_fixa_a_quantidade()
        {
            var produtoId = EstoqueDeTeste.NovoProduto(_fixture);
            var entrada = EstoqueDeTeste.Movimentacao(EFiscalTipoOperacao.Entrada, produtoId, 5);
            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Inserir(entrada)).Mensagens());
            var saida = EstoqueDeTeste.Movimentacao(EFiscalTipoOperacao.Saida, produtoId, 2);
            // The exit gets a second line for the same product, so it removes 2 + 1 = 3 units and
            // stock goes from 5 to 2.
            saida.Produtos.Add(new MovimentacaoEstoqueProdutoViewModel { ProdutoId = produtoId, Quantidade = 1, Preco = 10 });
            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Inserir(saida)).Mensagens());
            Assert.Equal(2m, EstoqueDeTeste.Estoque(_fixture, produtoId));

            // Eliminating the exit puts back its 3 units (2 → 5). Eliminating the entry then takes
            // away its 5 units (5 → 0) and leaves the entry with no product lines.
            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Eliminar(saida.Id)).Mensagens());
            Assert.Equal(5m, EstoqueDeTeste.Estoque(_fixture, produtoId));
            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Eliminar(entrada.Id)).Mensagens());
            Assert.Equal(0m, EstoqueDeTeste.Estoque(_fixture, produtoId));
            Assert.Empty(_fixture.Consultar<IMovimentacaoEstoqueApplicationService, List<ProdutoVisualizaViewModel>>(s => s.RecuperarProdutosDaMovimentacaoPorId(entrada.Id)));

            // A fractional quantity is kept as given, so stock reads 12.5.
            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.AtualizarEstoque(new MovimentacaoEstoqueProdutoViewModel { ProdutoId = produtoId, Quantidade = 12.5m })).Mensagens());
            Assert.Equal(12.5m, EstoqueDeTeste.Estoque(_fixture, produtoId));
        }

        [Fact]
        public void Eliminar_o_ajuste_da_filial_desfaz_o_estoque_da_filial_e_nao_o_da_empresa_logada()
        {
            var filialId = VendasDeTeste.Filial(_fixture);
            var produtoId = EstoqueDeTeste.NovoProduto(_fixture);
            // Goes through AtualizarPrecoVenda with the branch's EmpresaId and Estoque 7, which
            // records the branch's stock as an adjustment movement.
            var atualizacao = new ProdutoAtualizarPrecoVendaViewModel { UsuarioId = LoginCache.UsuarioId, ProdutoId = produtoId, EmpresaId = filialId, Estoque = 7 };
            Assert.Empty(_fixture.Executar<IProdutoApplicationService>(s => s.AtualizarPrecoVenda(atualizacao)).Mensagens());
            Assert.Equal(7m, VendasDeTeste.EstoqueAtual(_fixture, produtoId, filialId));
            // Reads the adjustment's id straight from the context, because the service call
            // returns only notifications. Single asserts that the branch has exactly one movement
            // of this new product.
            var ajusteId = _fixture.Consultar<DRAMERELContext, Guid>(c => c.Movimentacoes.Single(x => x.Lancamento.EmpresaId == filialId && x.Produtos.Any(p => p.ProdutoId == produtoId)).Id);

            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Eliminar(ajusteId)).Mensagens());
            // The branch's stock goes back to 0. The logged-in company's stock of the product was
            // never moved, so it also reads 0.
            Assert.Equal(0m, VendasDeTeste.EstoqueAtual(_fixture, produtoId, filialId));
            Assert.Equal(0m, EstoqueDeTeste.Estoque(_fixture, produtoId));
        }

        [Fact]
        public void Eliminar_movimentacao_que_nao_existe_deixa_notificacao()
        {
            // A new Guid matches no movement.
            var notificacoes = _fixture.Executar<IMovimentacaoEstoqueApplicationService>(s => s.Eliminar(Guid.NewGuid()));

            // Eliminating a movement that does not exist is reported as a notification under the
            // key "Erro" and does not throw.
            Assert.Contains(notificacoes, x => x.Key == "Erro" && x.Value.StartsWith("Não foi possível eliminar a movimentação informada!"));
        }

        [Fact]
        public void Grupo_inserido_e_achado_pelo_nome_renomeado_e_removido()
        {
            // The suffix keeps the name unique, so the text search below finds exactly this group.
            var grupo = new MovimentacaoEstoqueGrupoViewModel { Id = Guid.NewGuid(), NomeGrupo = "GRUPO MOV " + ProdutosDeTeste.Sufixo() };

            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueGrupoApplicationService>(s => s.Inserir(grupo)).Mensagens());
            // Searching with the lowercased name still finds the group stored under its original
            // name. ToList evaluates the search inside the lambda given to Consultar.
            var achados = _fixture.Consultar<IMovimentacaoEstoqueGrupoApplicationService, List<MovimentacaoEstoqueGrupoBuscarCommand>>(s => s.ProcurarPorTexto(grupo.NomeGrupo.ToLower()).ToList());
            Assert.Equal(grupo.NomeGrupo, Assert.Single(achados).NomeGrupo);

            grupo.NomeGrupo += " ALTERADO";
            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueGrupoApplicationService>(s => s.Atualizar(grupo)).Mensagens());
            Assert.Equal(grupo.NomeGrupo, _fixture.Consultar<IMovimentacaoEstoqueGrupoApplicationService, MovimentacaoEstoqueGrupoViewModel>(s => s.RecuperarPorID(grupo.Id)).NomeGrupo);

            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueGrupoApplicationService>(s => s.Remover(grupo.Id)).Mensagens());
            // After removal, ProcurarPorId returns null instead of the group.
            Assert.Null(_fixture.Consultar<IMovimentacaoEstoqueGrupoApplicationService, MovimentacaoEstoqueGrupoBuscarCommand>(s => s.ProcurarPorId(grupo.Id)));
        }

        [Fact]
        public void Grupo_com_id_repetido_deixa_notificacao_e_mantem_o_primeiro()
        {
            var grupo = new MovimentacaoEstoqueGrupoViewModel { Id = Guid.NewGuid(), NomeGrupo = "GRUPO MOV " + ProdutosDeTeste.Sufixo() };
            Assert.Empty(_fixture.Executar<IMovimentacaoEstoqueGrupoApplicationService>(s => s.Inserir(grupo)).Mensagens());

            // Same Id with a different name.
            var notificacoes = _fixture.Executar<IMovimentacaoEstoqueGrupoApplicationService>(s => s.Inserir(new MovimentacaoEstoqueGrupoViewModel { Id = grupo.Id, NomeGrupo = "OUTRO NOME" }));

            Assert.NotEmpty(notificacoes);
            // The refused insert leaves the first group's name stored.
            Assert.Equal(grupo.NomeGrupo, _fixture.Consultar<IMovimentacaoEstoqueGrupoApplicationService, MovimentacaoEstoqueGrupoViewModel>(s => s.RecuperarPorID(grupo.Id)).NomeGrupo);
        }
    }
}
