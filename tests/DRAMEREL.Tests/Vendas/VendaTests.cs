/*
 * Exercises the sale service against a shared database fixture, going through the same service
 * calls the application uses and then reading results back through services and repositories. Each
 * test builds a fresh sale of new products, employee and customer, so stock and report assertions
 * can count from zero without interference. Commands go through Executar, which yields
 * notification texts where an empty list means success. Queries go through Consultar. Tests that
 * need a closed register swap the static LoginCache.CaixaId and restore it in a finally block, so
 * later tests keep the open register.
 */
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Pedido.Enums;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Pedido.Enums;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Tests.Banco;
using Xunit;
using static DRAMEREL.Tests.Vendas.VendasDeTeste;

namespace DRAMEREL.Tests.Vendas
{
    /// <summary>
    /// Sales and pre-sales (IVendaApplicationService), on the open register of the login.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class VendaTests
    {
        /// <summary>
        /// Shared across the BancoCollection, so rows written by one test remain visible to others;
        /// tests rely on fresh entities rather than cleanup.
        /// </summary>
        private readonly BancoFixture _fixture;

        public VendaTests(BancoFixture fixture)
        {
            _fixture = fixture;
            // xUnit creates a new instance per test, so this runs before every test; the returned
            // register id is discarded here but queried in the first test.
            CaixaAberto(fixture);
        }

        /// <summary>
        /// Returns the notification texts raised by the command; tests assert an empty list for
        /// success or look for one exact error text.
        /// </summary>
        private List<string> Executar(Action<IVendaApplicationService> chamada) => _fixture.Executar(chamada).Textos().ToList();

        private T Consultar<T>(Func<IVendaApplicationService, T> consulta) => _fixture.Consultar(consulta);

        /// <summary>
        /// A sale of two items of new products (2 x 15 and 1 x 20) by a new employee to a new customer.
        /// </summary>
        private VendaViewModel NovaVenda(bool comCliente = true) =>
            Venda(NovoFuncionario(_fixture), comCliente ? NovoCliente(_fixture) : Guid.Empty, Item(NovoProduto(_fixture), 2), Item(NovoProduto(_fixture), 1, 20));

        /// <summary>
        /// Reads straight from the repository, not the service, to prove a rejected sale left no
        /// stored row.
        /// </summary>
        private bool Existe(Guid vendaId) => _fixture.Consultar<IVendaRepository, bool>(r => r.BuscarPorId(vendaId) != null);

        [Fact]
        public void Venda_com_dois_itens_e_dois_pagamentos_gera_o_financeiro_e_baixa_o_estoque()
        {
            // Items total 2 x 15 + 1 x 20 = 50, which the two payments of 30 and 20 cover exactly.
            var venda = NovaVenda();
            venda.AdicionarPagamento(Dinheiro(30));
            venda.AdicionarPagamento(Prazo(20, 30));

            Assert.Empty(Executar(s => s.Inserir(venda)));

            var lida = Consultar(s => s.VisualizarVenda(venda.Id));
            Assert.Equal(50m, lida.TotalLiquido);
            Assert.Equal(30m, lida.PagamentoDinheiro);
            Assert.Equal(20m, lida.PagamentoPrazo);
            // Takes the single financial record of the sale's entry and keeps only its Prazo
            // installments; exactly one is expected.
            var prazo = Assert.Single(_fixture.Consultar<IFinanceiroRepository, List<FinanceiroValor>>(r => r.RecuperarFinanceirosPorLancamentoId(venda.LancamentoId).Single().FinanceiroValores.Where(v => v.ValorEspecie == EEspecieValor.Prazo).ToList()));
            Assert.Equal(DateTime.Today.AddDays(30), prazo.DataVencimento);
            // The products are new and start at zero stock, so selling 2 and 1 units gives -2 and
            // -1.
            Assert.Equal(-2m, EstoqueAtual(_fixture, venda.Produtos[0].ProdutoId));
            Assert.Equal(-1m, EstoqueAtual(_fixture, venda.Produtos[1].ProdutoId));
            Assert.Equal(new[] { 2m, 1m }, Consultar(s => s.ProdutosVendaId(venda.Id)).Select(x => x.Quantidade));
            Assert.Contains(Consultar(s => s.VendasRealizadasCaixa(CaixaAberto(_fixture))), x => x.Id == venda.Id);
            // The employee is new, so filtering by it over today to tomorrow leaves only this sale
            // in the report.
            var relatorio = Consultar(s => s.RelatorioVendasRealizadas(new ProdutosVendidosFiltroViewModel { EmpresaId = LoginCache.Empresa.Id, DataInicial = DateTime.Today, DataFinal = DateTime.Today.AddDays(1), FuncionarioId = venda.FuncionarioId, CanalOrigem = ECanalVendaOrigem.Todos }));
            Assert.Equal(venda.Id, Assert.Single(relatorio).VendaId);
        }

        [Fact]
        public void Venda_sem_itens_notifica_e_nao_grava()
        {
            var venda = Venda(NovoFuncionario(_fixture), NovoCliente(_fixture));
            venda.AdicionarPagamento(Dinheiro(10));

            // With no items the sale is rejected even though a payment was added.
            Assert.Contains("Erro: Informe o produto para a venda.", Executar(s => s.Inserir(venda)));
            Assert.False(Existe(venda.Id));
        }

        [Fact]
        public void Venda_com_o_caixa_fechado_notifica_e_nao_grava()
        {
            var venda = NovaVenda();
            venda.AdicionarPagamento(Dinheiro(50));
            var caixaId = LoginCache.CaixaId;
            try
            {
                // Points the login at a different, newly created register so the insert sees a
                // register that is not open.
                LoginCache.CaixaId = NovoCaixa(_fixture);
                Assert.Contains("Erro: O caixa não está aberto.", Executar(s => s.Inserir(venda)));
            }
            finally
            {
                // Restoring in finally keeps the static login state intact even when the assertion
                // fails.
                LoginCache.CaixaId = caixaId;
            }
            Assert.False(Existe(venda.Id));
        }

        [Fact]
        public void Venda_a_prazo_sem_cliente_notifica_e_nao_grava()
        {
            var venda = NovaVenda(comCliente: false);
            // A Prazo payment with no customer (Guid.Empty) is what triggers this rejection; the
            // amount 50 matches the total, so nothing else fails.
            venda.AdicionarPagamento(Prazo(50, 30));

            Assert.Contains("Erro: Não é possível realizar uma venda a prazo sem informar um cliente!", Executar(s => s.Inserir(venda)));
            Assert.False(Existe(venda.Id));
        }

        [Fact]
        public void Pagamento_menor_que_a_venda_notifica_e_nao_grava()
        {
            var venda = NovaVenda();
            venda.AdicionarPagamento(Dinheiro(40));

            // 40 is below the total of 50.
            Assert.Contains("Pagamentos: O valor informado de pagamentos é menor que o valor da venda.", Executar(s => s.Inserir(venda)));
            Assert.False(Existe(venda.Id));
            // Stock still at zero shows the rejected sale moved no stock.
            Assert.Equal(0m, EstoqueAtual(_fixture, venda.Produtos[0].ProdutoId));
        }

        [Fact]
        public void Prevenda_fica_pendente_e_a_efetivacao_gera_o_financeiro()
        {
            var venda = NovaVenda();
            // A pre-sale is stored with no payments and stays listed as pending for the company.
            Assert.Empty(Executar(s => s.InserirPrevenda(venda)));
            Assert.Contains(Consultar(s => s.PrevendasPendentesPorEmpresaId(LoginCache.Empresa.Id)), x => x.Id == venda.Id);

            var efetivacao = Consultar(s => s.IniciarEfetivacao(venda.Id));
            // The settlement starts from the stored items: 2 x 15 + 1 x 20 = 50.
            Assert.Equal(50m, efetivacao.TotalProduto);
            efetivacao.Pagamentos.Add(Dinheiro(20));
            // 20 in cash plus 30 on credit covers the 50.
            efetivacao.Pagamentos.Add(Prazo(30, 15));
            Assert.Empty(Executar(s => s.Efetivar(efetivacao)));

            var lida = Consultar(s => s.VisualizarVenda(venda.Id));
            Assert.Equal(20m, lida.PagamentoDinheiro);
            Assert.Equal(30m, lida.PagamentoPrazo);
            Assert.DoesNotContain(Consultar(s => s.PrevendasPendentesPorEmpresaId(LoginCache.Empresa.Id)), x => x.Id == venda.Id);
            // Reusing the same settlement object after success is refused, so a pre-sale cannot be
            // settled twice.
            Assert.Contains("Erro: A venda informada já está efetivada!", Executar(s => s.Efetivar(efetivacao)));
        }

        [Fact]
        public void Prevenda_pendente_com_entrega_e_listada_com_entrega()
        {
            var venda = NovaVenda();
            // Only this pre-sale gets a delivery address; the second one is the control.
            venda.Entrega = new VendaEntregaViewModel { Logradouro = "RUA DA ENTREGA", Numero = "10", Bairro = "CENTRO", CidadeId = BancoFixture.CidadeId, Cep = "78000000" };
            var semEntrega = NovaVenda();
            Assert.Empty(Executar(s => s.InserirPrevenda(venda)));
            Assert.Empty(Executar(s => s.InserirPrevenda(semEntrega)));

            var pendentes = Consultar(s => s.PrevendasPendentesPorEmpresaId(LoginCache.Empresa.Id));
            // The pending list exposes delivery as a true/false flag per pre-sale.
            Assert.True(pendentes.Single(x => x.Id == venda.Id).Entrega);
            Assert.False(pendentes.Single(x => x.Id == semEntrega.Id).Entrega);
        }

        [Fact]
        public void Efetivacao_com_pagamento_menor_ou_o_caixa_fechado_notifica_e_a_prevenda_segue_pendente()
        {
            var venda = NovaVenda();
            Assert.Empty(Executar(s => s.InserirPrevenda(venda)));
            var efetivacao = Consultar(s => s.IniciarEfetivacao(venda.Id));
            // 49 is one short of the total of 50.
            efetivacao.Pagamentos.Add(Dinheiro(49));

            Assert.Contains("Erro: O valor do pagamento informado menor que o valor da venda!", Executar(s => s.Efetivar(efetivacao)));
            // Raising the payment to 50 leaves the closed register as the only reason to fail
            // next.
            efetivacao.Pagamentos[0].Valor = 50;
            var caixaId = LoginCache.CaixaId;
            try
            {
                LoginCache.CaixaId = NovoCaixa(_fixture);
                Assert.Contains("Erro: Não é possível fetivar a venda, seu caixa está fechado!", Executar(s => s.Efetivar(efetivacao)));
            }
            finally
            {
                LoginCache.CaixaId = caixaId;
            }
            // After both refusals the pre-sale is still pending.
            Assert.Contains(Consultar(s => s.PrevendasPendentesPorEmpresaId(LoginCache.Empresa.Id)), x => x.Id == venda.Id);
        }

        [Fact]
        public void Prevenda_editada_troca_os_itens_e_acerta_o_estoque()
        {
            var venda = NovaVenda();
            Assert.Empty(Executar(s => s.InserirPrevenda(venda)));

            var editada = Consultar(s => s.RetornaVendaPorId(venda.Id));
            // Raising the first item from 2 to 5 units at 15 each gives 75 once the second item is
            // gone.
            editada.Produtos[0].Quantidade = 5;
            // Dropping the second item must also return its unit to stock, bringing that product
            // back to zero.
            editada.Produtos.RemoveAt(1);
            Assert.Empty(Executar(s => s.EditarVenda(editada)));

            Assert.Equal(75m, Consultar(s => s.VisualizarVenda(venda.Id)).TotalLiquido);
            Assert.Equal(5m, Assert.Single(Consultar(s => s.ProdutosVendaId(venda.Id))).Quantidade);
            Assert.Equal(-5m, EstoqueAtual(_fixture, venda.Produtos[0].ProdutoId));
            Assert.Equal(0m, EstoqueAtual(_fixture, venda.Produtos[1].ProdutoId));
        }

        [Fact]
        public void Venda_eliminada_devolve_o_estoque_e_apaga_o_financeiro()
        {
            var venda = NovaVenda();
            venda.AdicionarPagamento(Dinheiro(50));
            Assert.Empty(Executar(s => s.Inserir(venda)));

            // Removing a paid sale must undo both its stock movement and its financial records.
            Assert.Empty(Executar(s => s.Eliminar(venda.Id)));

            Assert.False(Existe(venda.Id));
            Assert.Equal(0m, EstoqueAtual(_fixture, venda.Produtos[0].ProdutoId));
            // The entry now has no financial records at all.
            Assert.Empty(_fixture.Consultar<IFinanceiroRepository, List<Financeiro>>(r => r.RecuperarFinanceirosPorLancamentoId(venda.LancamentoId)));
        }

        [Fact]
        public void Troca_de_cliente_passa_a_venda_e_o_financeiro_ao_novo_cliente()
        {
            var venda = NovaVenda();
            // A credit payment creates a financial record tied to the customer, which the swap
            // must move too.
            venda.AdicionarPagamento(Prazo(50, 30));
            Assert.Empty(Executar(s => s.Inserir(venda)));
            var novoClienteId = NovoCliente(_fixture);

            Assert.Empty(Executar(s => s.TrocarClienteVenda(new TrocarClienteVendaViewModel { VendaId = venda.Id, ClienteId = novoClienteId })));

            Assert.Equal(novoClienteId, Consultar(s => s.RetornaVendaPorId(venda.Id)).ClienteId);
            Assert.Equal(novoClienteId, _fixture.Consultar<IFinanceiroRepository, Guid>(r => r.RecuperarFinanceirosPorLancamentoId(venda.LancamentoId).Single().PessoaId));
            // The local view model still holds the original customer id, so this checks that the
            // old customer no longer has any sales.
            Assert.Empty(Consultar(s => s.VendasPorClienteId(venda.ClienteId.Value, LoginCache.Empresa.Id)));
        }

        [Fact]
        public void Venda_transferida_para_outra_filial_leva_o_estoque()
        {
            var filialId = Filial(_fixture);
            var venda = NovaVenda();
            venda.AdicionarPagamento(Dinheiro(50));
            Assert.Empty(Executar(s => s.Inserir(venda)));

            Assert.Empty(Executar(s => s.TransferirVendaOutraFilial(venda.Id, filialId)));

            // The sale's entry now belongs to the branch.
            Assert.Equal(filialId, _fixture.Consultar<IVendaRepository, byte>(r => r.BuscarPorId(venda.Id).Lancamento.EmpresaId));
            Assert.Equal(0m, EstoqueAtual(_fixture, venda.Produtos[0].ProdutoId));
            // Stock moves with the sale: origin returns to 0 and the branch shows -2.
            Assert.Equal(-2m, EstoqueAtual(_fixture, venda.Produtos[0].ProdutoId, filialId));
        }

        [Fact]
        public void Venda_com_fator_de_estoque_transferida_leva_o_estoque_pelo_fator()
        {
            var filialId = Filial(_fixture);
            var venda = NovaVenda();
            // With a factor of 12, each of the 2 units sold removes 12 from stock: 2 x 12 = 24.
            venda.Produtos[0].FatorEstoqueUnitario = 12;
            venda.AdicionarPagamento(Dinheiro(50));
            Assert.Empty(Executar(s => s.Inserir(venda)));
            Assert.Equal(-24m, EstoqueAtual(_fixture, venda.Produtos[0].ProdutoId));

            Assert.Empty(Executar(s => s.TransferirVendaOutraFilial(venda.Id, filialId)));

            Assert.Equal(0m, EstoqueAtual(_fixture, venda.Produtos[0].ProdutoId));
            // The branch receives the factored amount, -24, not the 2 units.
            Assert.Equal(-24m, EstoqueAtual(_fixture, venda.Produtos[0].ProdutoId, filialId));
        }

        [Fact]
        public void Historico_do_cliente_lista_suas_vendas_e_itens()
        {
            var venda = NovaVenda();
            venda.AdicionarPagamento(Dinheiro(50));
            Assert.Empty(Executar(s => s.Inserir(venda)));

            // The new customer has only this sale, worth 50.
            Assert.Equal(50m, Assert.Single(Consultar(s => s.VendasPorClienteId(venda.ClienteId.Value, LoginCache.Empresa.Id))).TotalLiquido);
            var itens = Consultar(s => s.VendasItensPorClienteId(venda.ClienteId.Value, LoginCache.Empresa.Id));
            // Item totals are 2 x 15 = 30 and 1 x 20 = 20; sorting descending makes the check
            // independent of the returned order.
            Assert.Equal(new[] { 30m, 20m }, itens.OrderByDescending(x => x.Total).Select(x => x.Total));
            Assert.All(itens, x => Assert.Equal(venda.Id, x.VendaId));
        }

        [Fact]
        public void Entrega_inserida_e_removida()
        {
            var venda = NovaVenda();
            venda.AdicionarPagamento(Dinheiro(50));
            Assert.Empty(Executar(s => s.Inserir(venda)));
            var entrega = new VendaEntregaViewModel { Logradouro = "RUA DA ENTREGA", Numero = "10", Bairro = "CENTRO", CidadeId = BancoFixture.CidadeId, Cep = "78000000", ValorEntrega = 5, Telefone = "6599990000" };

            Assert.Empty(Executar(s => s.InserirEntregaVenda(venda.Id, entrega)));
            Assert.Equal("RUA DA ENTREGA", Consultar(s => s.ImpressaoVenda(venda.Id)).Entrega.Logradouro);
            // The customer's last delivery address carries the fee of 5 set above.
            Assert.Equal(5m, Consultar(s => s.UltimoEnderecoEntregaCliente(venda.ClienteId.Value)).ValorEntrega);

            Assert.Empty(Executar(s => s.RemoverEntregaVenda(venda.Id)));
            // After removal the printout has no delivery at all rather than an empty one.
            Assert.Null(Consultar(s => s.ImpressaoVenda(venda.Id)).Entrega);
        }

        [Fact]
        public void Fichas_uma_por_unidade_vendida()
        {
            var venda = NovaVenda();
            venda.AdicionarPagamento(Dinheiro(50));
            Assert.Empty(Executar(s => s.Inserir(venda)));

            Assert.Empty(Executar(s => s.GerarFichasPorVendaId(venda.Id)));
            // The second generation must not add tickets; the count below still matches the first
            // run.
            Assert.Empty(Executar(s => s.GerarFichasPorVendaId(venda.Id)));

            var fichas = Consultar(s => s.RecuperarFicharPorVendaId(venda.Id));
            // One ticket per unit sold: 2 + 1 = 3, each with its own code and none marked as used.
            Assert.Equal(3, fichas.Count);
            Assert.Equal(3, fichas.Select(x => x.Codigo).Distinct().Count());
            Assert.All(fichas, x => Assert.False(x.Baixada));
        }

        [Fact]
        public void Liberacao_confere_a_senha_da_empresa()
        {
            // The same release reason is checked with two passwords; only the first matches the
            // company's, so the result flips from true to false.
            Assert.True(Consultar(s => s.VendaLiberacao(new VendaLiberacaoViewModel(EVendaLiberacao.LimiteCliente) { Senha = "123" })));
            Assert.False(Consultar(s => s.VendaLiberacao(new VendaLiberacaoViewModel(EVendaLiberacao.LimiteCliente) { Senha = "456" })));
        }
    }
}
