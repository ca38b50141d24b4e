/*
 * Computes dashboard sales figures for one company and date range taken from
 * ProdutosVendidosFiltroViewCommand. Most methods run raw SQL through Dapper on the context's
 * connection, with quoted identifiers and with the company and both dates bound as parameters;
 * DatasVendas uses a LINQ query instead. Each method passes only the end date through the
 * DataFinal() extension before using it as an inclusive upper bound. Item-level totals reach
 * Lancamento through VendaEfetivacao, so only sales that have such a row are counted.
 */
using Dapper;
using Include.Core.Helper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.Dashboard.Commands;
using DRAMEREL.Domain.Dashboard.Repositories;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Dashboard
{
    public class DashboardRepository : IDashboardRepository
    {
        private DRAMERELContext _context;
        public DashboardRepository(DRAMERELContext context)
        {
            _context = context;
        }
        /// <summary>
        /// Average net total per sale: the SUM over the company's sales in range divided by their
        /// count, e.g. three sales of 10, 20 and 30 give 60 / 3 = 20. Here sales link to Lancamento
        /// through Venda.LancamentoId, not through VendaEfetivacao.
        /// </summary>
        public TotalVendasViewCommand TotalTicketMedio(ProdutosVendidosFiltroViewCommand filtro)
        {
            DateTime? dataInicial = filtro.DataInicial;
            DateTime? dataFinal = filtro.DataFinal.DataFinal();
            byte empresaId = filtro.EmpresaId;
            string sql = "SELECT SUM(V.\"TotalLiquido\") / Count(*) AS TotalLiquido From \"Venda\" AS V Inner Join \"Lancamento\" AS L On V.\"LancamentoId\" = L.\"Id\" Where L.\"EmpresaId\"=@empresaId and L.\"DataLancamento\" Between @dataInicial And @dataFinal";
            // An aggregate with no GROUP BY yields exactly one row, which Single requires; the
            // same holds for the two queries below.
            var result = _context
                            .Connection()
                            .Query<TotalVendasViewCommand>(sql, new { empresaId, dataInicial, dataFinal })
                            .Single();

            return result;
        }

        public TotalVendasViewCommand TotalVendasCombustiveis(ProdutosVendidosFiltroViewCommand filtro)
        {
            DateTime? dataInicial = filtro.DataInicial;
            DateTime? dataFinal = filtro.DataFinal.DataFinal();
            byte empresaId = filtro.EmpresaId;
            // Only items whose product has a tank, meaning fuel items: the items
            // TotalVendasOutrosProdutos leaves out. EXISTS counts a product held in several tanks once.
            string sql = "SELECT SUM(VI.\"TotalLiquido\") AS TotalLiquido From \"VendaItem\" AS VI Inner Join \"Venda\" AS V On VI.\"VendaId\" = V.\"Id\" Inner Join \"VendaEfetivacao\" AS VE On V.\"Id\" = VE.\"VendaId\" Inner Join \"Lancamento\" AS L On VE.\"LancamentoId\" = L.\"Id\" Where L.\"EmpresaId\"=@empresaId and Exists (Select 1 From \"Tanque\" AS TQ Where TQ.\"ProdutoId\" = VI.\"ProdutoId\") And L.\"DataLancamento\" Between @dataInicial And @dataFinal";

            var result = _context
                            .Connection()
                            .Query<TotalVendasViewCommand>(sql, new { empresaId, dataInicial, dataFinal })
                            .Single();

            return result;
        }

        public TotalVendasViewCommand TotalVendasOutrosProdutos(ProdutosVendidosFiltroViewCommand filtro)
        {
            DateTime? dataInicial = filtro.DataInicial;
            DateTime? dataFinal = filtro.DataFinal.DataFinal();
            byte empresaId = filtro.EmpresaId;
            // The left join to Tanque plus TQ.Id is null keeps only items whose product has no
            // tank. Together with TotalVendasCombustiveis this covers every item exactly once,
            // unrounded. TotalVendasGeral rounds each item first, so its total may differ by
            // fractions. A SUM over no items gives null, not zero.
            string sql = "SELECT SUM(VI.\"TotalLiquido\") AS TotalLiquido From \"VendaItem\" AS VI Inner Join \"Venda\" AS V On VI.\"VendaId\" = V.\"Id\" Inner Join \"VendaEfetivacao\" AS VE On V.\"Id\" = VE.\"VendaId\" Inner Join \"Lancamento\" AS L On VE.\"LancamentoId\" = L.\"Id\" Left Join \"Tanque\" AS TQ On VI.\"ProdutoId\" = TQ.\"ProdutoId\" Where L.\"EmpresaId\"=@empresaId and TQ.\"Id\" is null And L.\"DataLancamento\" Between @dataInicial And @dataFinal";

            var result = _context
                            .Connection()
                            .Query<TotalVendasViewCommand>(sql, new { empresaId, dataInicial, dataFinal })
                            .Single();

            return result;
        }


        public TotalVendasViewCommand TotalVendasGeral(ProdutosVendidosFiltroViewCommand filtro)
        {
            DateTime? dataInicial = filtro.DataInicial;
            DateTime? dataFinal = filtro.DataFinal.DataFinal();
            byte empresaId = filtro.EmpresaId;

            // Rounds each item to 3 decimals before summing, e.g. 1.2345 + 2.0004 becomes 1.235 +
            // 2.000 = 3.235.
            string sql = "SELECT SUM(ROUND(VI.\"TotalLiquido\", 3)) AS TotalLiquido " +
                         "FROM \"VendaItem\" AS VI " +
                         "INNER JOIN \"Venda\" AS V ON VI.\"VendaId\" = V.\"Id\" " +
                         "INNER JOIN \"VendaEfetivacao\" AS VE On V.\"Id\" = VE.\"VendaId\" " +
                         "INNER JOIN \"Lancamento\" AS L ON VE.\"LancamentoId\" = L.\"Id\" " +
                         "WHERE L.\"EmpresaId\"=@empresaId AND L.\"DataLancamento\" BETWEEN @dataInicial AND @dataFinal";

            // The TotalVendasViewCommand(0) fallback applies only if no row comes back; a SUM over
            // no items still returns one row, holding null.
            var result = _context
                            .Connection()
                            .Query<TotalVendasViewCommand>(sql, new { empresaId, dataInicial, dataFinal })
                            .FirstOrDefault(new TotalVendasViewCommand(0));

            return result;
        }

        public List<DadosVendaViewCommand> ProdutosVendidosGrupo(ProdutosVendidosFiltroViewCommand filtro)
        {
            DateTime? dataInicial = filtro.DataInicial;
            DateTime? dataFinal = filtro.DataFinal.DataFinal();
            byte empresaId = filtro.EmpresaId;

            // Sums each item's net total, rounded to 2 decimals, per group name; the aliases
            // descricao and valor let Dapper fill DadosVendaViewCommand by name. Groups sharing a
            // NomeGrupo merge into one row, and groups with no sales in the range are absent.
            string sql = "select PG.\"NomeGrupo\" as descricao, sum(Round(VI.\"TotalLiquido\", 2)) as valor from \"Lancamento\" as L " +
                          "Inner Join \"VendaEfetivacao\" AS VE On L.\"Id\" = VE.\"LancamentoId\" " +
                          "Inner Join \"Venda\" AS V on V.\"Id\" = VE.\"VendaId\" " +
                          "inner join \"VendaItem\" as VI on VI.\"VendaId\" = V.\"Id\" " +
                          "inner join \"Produto\" as P on P.\"Id\" = VI.\"ProdutoId\" " +
                          "inner join \"ProdutoGrupo\" as PG on PG.\"Id\" = P.\"ProdutoGrupoId\" " +
                          "where L.\"EmpresaId\" = @empresaId " +
                          "and L.\"DataLancamento\" between @dataInicial and @dataFinal " +
                          "group by PG.\"NomeGrupo\"";


            List<DadosVendaViewCommand> vendasPorProduto = _context
                            .Connection()
                            .Query<DadosVendaViewCommand>(sql, new { empresaId, dataInicial, dataFinal })
                            .ToList();



            return vendasPorProduto;
        }

        public List<FormasPagamentoViewCommand> FormasPagamento(ProdutosVendidosFiltroViewCommand filtro)
        {

            DateTime? dataInicial = filtro.DataInicial;
            DateTime? dataFinal = filtro.DataFinal.DataFinal();

            // Totals the amounts of each ValorEspecie in range, rounding each to 2 decimals before
            // summing. Only Financeiro entries tied to a Lancamento that also has a
            // VendaEfetivacao are counted.
            List<FormasPagamentoViewCommand> result =
                            _context.Connection().
                            Query<FormasPagamentoViewCommand>
                            (
                                "Select FV.\"ValorEspecie\", SUM(ROUND(FV.\"Valor\", 2)) AS Valor " +
                                "FROM \"Lancamento\" AS L Inner Join \"VendaEfetivacao\" AS VE On L.\"Id\" = VE.\"LancamentoId\" " +
                                "Inner Join \"Financeiro\" AS F On L.\"Id\" = F.\"LancamentoId\" " +
                                "Inner Join \"FinanceiroValor\" AS FV On F.\"Id\" = FV.\"FinanceiroId\" " +
                                "Where L.\"DataLancamento\" BETWEEN @dataInicial And @dataFinal " +
                                "And L.\"EmpresaId\" = @empresaId " +
                                "Group By FV.\"ValorEspecie\"",
                                new { dataInicial, dataFinal, filtro.EmpresaId }
                            ).ToList();
            return result;
        }

        public List<DateTime> DatasVendas(ProdutosVendidosFiltroViewCommand filtro)
        {
            var dataInicial = filtro.DataInicial;
            var dataFinal = filtro.DataFinal.DataFinal();
            var empresaId = filtro.EmpresaId;

            // Returns one date per sale, with both bounds inclusive, so duplicates remain: a day
            // with five sales appears five times. No order is applied.
            var result = _context
                            .Vendas
                            .AsNoTracking()
                            .Include(x => x.Lancamento)
                            .Where(x => x.Lancamento.DataLancamento >= dataInicial && x.Lancamento.DataLancamento <= dataFinal && x.Lancamento.EmpresaId == empresaId)
                            .Select(x => x.Lancamento.DataLancamento)
                            .ToList();

            return result;
        }
    }
}
