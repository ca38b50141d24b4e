/*
 * Checks that the sales reports, the customer loyalty analysis and the dashboard totals agree with
 * sales made through the Dados helpers. Each test calls Vender first. Vender fills the fields with
 * fresh ids, so filters can narrow every query to this test's own group, employee or customer even
 * though the collection shares one database. Consultar returns a service's result, while Executar
 * returns the notifications it raised. The assertions show that product A sells at 15 with a cost
 * of 10, so the two sales come to 30 and 35, 65 in all, paid in cash.
 */
using DRAMEREL.ApplicationService.Interfaces.Dashboard;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.Interfaces.Relatorios;
using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.FidelidadeCliente;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.VendaLucratividade;
using DRAMEREL.Domain.Pedido.Enums;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Tests.Banco;
using Npgsql;
using Xunit;

namespace DRAMEREL.Tests.Operacoes
{
    /// <summary>
    /// The reports and totals that read sales: products sold, sales summary, deliveries,
    /// profitability, customer loyalty and the dashboard. Each test makes its own group, employee
    /// and customer, and two cash sales: 2 × A at the counter, then 1 × A and 1 × B at 20 delivered.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class RelatoriosVendaTests
    {
        /// <summary>
        /// Shared by every test class in the collection; xUnit builds a new instance of this class
        /// for each test, so the fields below start empty every time.
        /// </summary>
        private readonly BancoFixture _fixture;
        /// <summary>
        /// Kept whole because the dashboard test matches the group row by its NomeGrupo.
        /// </summary>
        private ProdutoGrupoViewModel _grupo;
        private Guid _grupoId, _funcionarioId, _clienteId, _produtoA, _produtoB;

        public RelatoriosVendaTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Must run before any query that filters on the fields. The first sale has no delivery
        /// address and counts at the counter; the second carries one and counts as a delivery,
        /// which the deliveries report splits into QuantidadeBalcao and QuantidadeEntrega.
        /// </summary>
        private void Vender()
        {
            _grupo = Dados.NovoGrupo(_fixture);
            _grupoId = _grupo.Id;
            _funcionarioId = Dados.NovoFuncionario(_fixture);
            _clienteId = Dados.NovoCliente(_fixture);
            _produtoA = Dados.NovoProduto(_fixture, _grupoId).Id;
            _produtoB = Dados.NovoProduto(_fixture, _grupoId).Id;
            Dados.Vender(_fixture, _funcionarioId, _clienteId, null, Dados.Item(_produtoA, 2));
            var entrega = new VendaEntregaViewModel { Logradouro = "RUA DA ENTREGA", Numero = "10", Bairro = "CENTRO", CidadeId = BancoFixture.CidadeId, Cep = "78000000" };
            // Judging by the totals asserted below, an item with no third argument sells at the
            // product's own price, 15 for A, while B's third argument sets its price to 20.
            Dados.Vender(_fixture, _funcionarioId, _clienteId, entrega, Dados.Item(_produtoA, 1), Dados.Item(_produtoB, 1, 20));
        }

        /// <summary>
        /// Both ends are today, so only sales made on the test day fall in the period.
        /// </summary>
        private static PeriodoDataViewModel Hoje() => new PeriodoDataViewModel { DataInicial = DateTime.Today, DataFinal = DateTime.Today };

        /// <summary>
        /// A tank of company 1 holding the product, which makes it a fuel; no service of this code writes tanks.
        /// </summary>
        private void Tanque(Guid produtoId)
        {
            // Writes straight to the table on its own connection, with parameters for both ids;
            // each call adds another tank row, so two calls give the product two tanks.
            using var conexao = new NpgsqlConnection(_fixture.ConnectionString);
            conexao.Open();
            using var comando = new NpgsqlCommand("INSERT INTO \"Tanque\" (\"Id\", \"EmpresaId\", \"ProdutoId\", \"Capacidade\", \"Estoque\", \"NumeroTanqueLmc\", \"Ativo\") VALUES (@id, 1, @produtoId, 15000, 0, 1, true)", conexao);
            comando.Parameters.AddWithValue("id", Guid.NewGuid());
            comando.Parameters.AddWithValue("produtoId", produtoId);
            comando.ExecuteNonQuery();
        }

        [Fact]
        public void Produtos_vendidos_resumo_e_entregas_somam_as_vendas_feitas()
        {
            Vender();

            var filtroProdutos = new RelatorioProdutoVendidoFiltroViewModel { Periodo = Hoje(), ProdutoGrupoId = _grupoId, Tipo = ETipoRelatorioProdutoVendido.MaisVendidos };
            var produtos = _fixture.Consultar<IRelatorioProdutoVendidoApplicationService, List<RelatorioProdutoVendidoViewModel>>(s => s.RelatorioProdutosVendidos(filtroProdutos));
            // A, with 3 units sold, is expected before B, with 1.
            Assert.Equal(new[] { _produtoA, _produtoB }, produtos.Select(x => x.Id));
            // 2 × 15 + 1 × 15 gives 45 over 3 units, so the average price is 45 / 3 = 15.
            Assert.Equal((3m, 45m, 15m), (produtos[0].Quantidade, produtos[0].Total, produtos[0].PrecoMedio));
            Assert.Equal(20m, produtos[1].Total);

            // DataFinal is the current time rather than today's midnight, so the range covers the
            // sales just made.
            var filtroResumo = new ProdutosVendidosFiltroViewModel { EmpresaId = 1, DataInicial = DateTime.Today, DataFinal = DateTime.Now, FuncionarioId = _funcionarioId };
            // Filtering by this test's employee leaves exactly one summary row, for the current
            // month.
            var resumo = Assert.Single(_fixture.Consultar<IRelatorioResumoVendaApplicationService, List<ResumoVendaViewModel>>(s => s.ResumoVenda(filtroResumo)));
            // Both sales are cash, so all 65 goes to Dinheiro and nothing to Prazo.
            Assert.Equal((65m, 65m, 0m), (resumo.Dinheiro, resumo.Total, resumo.Prazo));
            Assert.Equal(DateTime.Today.ToString("MM/yyyy"), resumo.MesAno);

            var filtroEntrega = new RelatorioEntregaProdutoFiltroViewModel { ProdutoGrupoId = _grupoId, Periodo = Hoje() };
            var entregas = _fixture.Consultar<IRelatorioVendaEntregaProdutoApplicationService, List<RelatorioEntregaProdutoViewModel>>(s => s.Relatorio(filtroEntrega));
            Assert.Equal(2, entregas.Count);
            // Rows are picked by total quantity: 3 is A (2 at the counter plus 1 delivered) and 1
            // is B.
            var a = entregas.Single(x => x.Quantidade == 3);
            // A's counter part is 2 × 15 = 30 and its delivered part 1 × 15 = 15.
            Assert.Equal((2m, 30m, 1m, 15m), (a.QuantidadeBalcao, a.TotalLiquidoBalcao, a.QuantidadeEntrega, a.TotalLiquidoEntrega));
            Assert.Equal("NÃO INFORMADO", a.Indicacao);
            Assert.Equal(20m, entregas.Single(x => x.Quantidade == 1).TotalLiquidoEntrega);
        }

        [Fact]
        public void Produtos_vendidos_lista_com_desconto_medio_zero_o_produto_vendido_a_preco_zero()
        {
            Vender();
            var brinde = Dados.NovoProduto(_fixture, _grupoId).Id;
            // The sale pairs a priced line of A with the gift, whose third argument sets its price
            // to 0.
            Dados.Vender(_fixture, _funcionarioId, _clienteId, null, Dados.Item(_produtoA, 1), Dados.Item(brinde, 1, 0));

            var filtro = new RelatorioProdutoVendidoFiltroViewModel { Periodo = Hoje(), ProdutoGrupoId = _grupoId, Tipo = ETipoRelatorioProdutoVendido.MaisVendidos };
            var produtos = _fixture.Consultar<IRelatorioProdutoVendidoApplicationService, List<RelatorioProdutoVendidoViewModel>>(s => s.RelatorioProdutosVendidos(filtro));
            // A zero price must still give a row, with an average discount of 0.
            Assert.Equal(0m, produtos.Single(x => x.Id == brinde).DescontoMedio);
        }

        [Fact]
        public void Relatorio_de_vendas_de_todas_as_empresas_sem_filtros_lista_as_vendas_feitas()
        {
            Vender();

            // An empty filter sets no company, date or employee, and other tests' sales share the
            // database, so only this employee's rows are counted.
            var vendas = _fixture.Consultar<IVendaApplicationService, List<RelatorioVendaViewModel>>(s => s.RelatorioVendasRealizadas(new ProdutosVendidosFiltroViewModel()));
            Assert.Equal(2, vendas.Count(x => x.FuncionarioId == _funcionarioId));
        }

        [Fact]
        public void Lucratividade_aplica_o_grupo_e_o_funcionario_juntos()
        {
            Vender();
            // A sale of 5 × A by another employee, which the employee filter must leave out.
            Dados.Vender(_fixture, Dados.NovoFuncionario(_fixture), _clienteId, null, Dados.Item(_produtoA, 5));
            // A sale by this employee of a product made without the test's group id, which the
            // group filter must leave out.
            Dados.Vender(_fixture, _funcionarioId, _clienteId, null, Dados.Item(Dados.NovoProduto(_fixture).Id, 1));

            var filtro = new LucratividadeFiltroViewModel { DataInicial = DateTime.Today, DataFinal = DateTime.Today, ProdutoGrupoId = _grupoId, FuncionarioId = _funcionarioId };
            var itens = _fixture.Consultar<IVendaLucratividadeApplicationService, List<VendaItemLucratividadeViewModel>>(s => s.Lucratividade(filtro));

            // With both filters applied, only A and B from Vender remain.
            Assert.Equal(2, itens.Count);
            var a = itens.Single(x => x.ProdutoId == _produtoA);
            // 3 units at a cost of 10 give 30 and at 15 give 45, so the profit is 45 − 30 = 15;
            // all were sold on one day.
            Assert.Equal((3m, 30m, 45m, 15m, 1), (a.Quantidade, a.TotalCusto, a.TotalLiquido, a.TotalLucro, a.DiasVendido));
            // B sold at 20 with a profit of 10.
            Assert.Equal(10m, itens.Single(x => x.ProdutoId == _produtoB).TotalLucro);
        }

        [Fact]
        public void Lucratividade_e_fidelidade_sem_datas_notificam_e_nao_respondem()
        {
            // Starts non-null, so Assert.Null below shows that the service itself returned null.
            List<VendaItemLucratividadeViewModel> itens = new();
            var notificacoes = _fixture.Executar<IVendaLucratividadeApplicationService>(s => itens = s.Lucratividade(new LucratividadeFiltroViewModel { DataFinal = DateTime.Today }));
            Assert.Null(itens);
            Assert.Contains(notificacoes, n => n.Value == "Informe a data inicial.");

            List<FidelidadeClienteMesViewModel> meses = new();
            // DataInicial tomorrow with DataFinal today trips the date order check.
            notificacoes = _fixture.Executar<IVendaFidelidadeClienteApplicationService>(s => meses = s.FidelidadeClienteMensal(new AnaliseFidelidadeClienteViewModel { DataInicial = DateTime.Today.AddDays(1), DataFinal = DateTime.Today }));
            Assert.Null(meses);
            Assert.Contains(notificacoes, n => n.Value == "Data inicial não pode ser maior que a data final!");
        }

        [Fact]
        public void Fidelidade_conta_as_compras_do_cliente_no_mes_e_no_historico()
        {
            Vender();
            var filtro = new AnaliseFidelidadeClienteViewModel { DataInicial = DateTime.Today, DataFinal = DateTime.Today, ClienteId = _clienteId };

            // One month only, because both dates are today.
            var mes = Assert.Single(_fixture.Consultar<IVendaFidelidadeClienteApplicationService, List<FidelidadeClienteMesViewModel>>(s => s.FidelidadeClienteMensal(filtro)));
            Assert.Equal((DateTime.Today.Year, DateTime.Today.Month, 2, 65m), (mes.Ano, mes.Mes, mes.QuantidadeVendas, mes.Total));

            // With no dates the history covers every sale of this customer, who has only the two
            // from Vender.
            var historico = Assert.Single(_fixture.Consultar<IVendaFidelidadeClienteApplicationService, List<AnaliseClienteHistoricoResumoViewModel>>(s => s.AnaliseHistoricoCliente(new AnaliseFidelidadeClienteViewModel { ClienteId = _clienteId })));
            Assert.Equal((2, 65m), (historico.Quantidade, historico.Total));
            Assert.Equal(_clienteId, historico.ClienteId);
        }

        [Fact]
        public void Painel_soma_as_vendas_novas_por_grupo_combustivel_forma_de_pagamento_e_periodo_do_dia()
        {
            var filtro = new ProdutosVendidosFiltroViewModel { EmpresaId = 1, DataInicial = DateTime.Today, DataFinal = DateTime.Today };
            (decimal geral, decimal outros, decimal combustiveis, decimal dinheiro, int vendas, decimal ticket) Totais()
            {
                var semana = _fixture.Consultar<IDashboardApplicationService, List<VendaDiaSemanaHorarioViewModel>>(s => s.VendasPorDiaSemanaPeriodo(filtro));
                // The week breakdown has 28 rows both before and after the sales, so new sales
                // change Quantidade, not the row count.
                Assert.Equal(28, semana.Count);
                // ?? 0 turns a null total into 0 so the before and after values can be subtracted.
                return (_fixture.Consultar<IDashboardApplicationService, TotalVendasViewModel>(s => s.TotalVendasGeral(filtro)).TotalLiquido ?? 0,
                    _fixture.Consultar<IDashboardApplicationService, TotalVendasViewModel>(s => s.TotalVendasOutrosProdutos(filtro)).TotalLiquido ?? 0,
                    _fixture.Consultar<IDashboardApplicationService, TotalVendasViewModel>(s => s.TotalVendasCombustiveis(filtro)).TotalLiquido ?? 0,
                    _fixture.Consultar<IDashboardApplicationService, List<FormasPagamentoViewModel>>(s => s.FormasPagamento(filtro)).Where(x => x.ValorEspecie == EEspecieValor.Dinheiro).Sum(x => x.Valor),
                    semana.Sum(x => x.Quantidade),
                    _fixture.Consultar<IDashboardApplicationService, TotalVendasViewModel>(s => s.TotalTicketMedio(filtro)).TotalLiquido ?? 0);
            }
            // Other tests write to the same database on the same day, so every figure is checked
            // as a difference from this snapshot.
            var antes = Totais();

            Vender();
            // Product B held in two tanks is still counted once.
            Tanque(_produtoB);
            Tanque(_produtoB);

            var depois = Totais();
            Assert.Equal(65m, depois.geral - antes.geral);
            // A has no tank and goes to outros with 45; B, held in tanks, goes to combustiveis
            // with 20.
            Assert.Equal((45m, 20m), (depois.outros - antes.outros, depois.combustiveis - antes.combustiveis));
            Assert.Equal(65m, depois.dinheiro - antes.dinheiro);
            Assert.Equal(2, depois.vendas - antes.vendas);
            // Average ticket times number of sales gives back the total value, and the two differ
            // by 65; rounding to 2 places absorbs the rounding of each average.
            Assert.Equal(65m, Math.Round(depois.ticket * depois.vendas - antes.ticket * antes.vendas, 2));
            var grupo = _fixture.Consultar<IDashboardApplicationService, List<DadosVendaViewModel>>(s => s.ProdutosVendidosGrupo(filtro));
            // The group is new to this test, so its value is exactly 65 without taking a
            // difference.
            Assert.Equal(65m, grupo.Single(x => x.Descricao == _grupo.NomeGrupo).Valor);
        }
    }
}
