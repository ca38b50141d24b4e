/*
 * Reads and stages writes for cash registers (Caixa), their opening sessions (CaixaAbertura) and
 * their closings (CaixaFechamento), all through one shared EF Core context. It also builds a
 * payment summary for a session with raw SQL run through Dapper. A session counts as open while it
 * has no closing row, so most queries filter on CaixaFechamento being null or not null. Read
 * methods use AsNoTracking, so the entities they return are detached; changes go back through the
 * Atualizar methods, which mark the whole entity Modified. The add, update and remove methods only
 * stage changes, and these reach the database when the caller saves the context.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.CaixaDiario
{
    public class CaixaRepository : ICaixaRepository
    {
        /// <summary>
        /// Every method shares this context, and writes are only staged here, so a caller can group
        /// several calls into one save.
        /// </summary>
        private DRAMERELContext _context;

        public CaixaRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Abertura(CaixaAbertura caixaAbertura)
        {
            _context.CaixaAberturas.Add(caixaAbertura);
        }

        /// <summary>
        /// Returns the open sessions of the company's registers, leaving out sessions whose
        /// employee is flagged Eliminado; the included closing is always null because of the
        /// filter.
        /// </summary>
        public IEnumerable<CaixaAbertura> CaixasAbertosPorEmpresaId(byte empresaId)
        {
            return _context.CaixaAberturas
                .AsNoTracking()
                .Include(x => x.Caixa)
                .Include(x => x.CaixaFechamento)
                .Include(x => x.Funcionario).ThenInclude(x => x.Pessoa)
                .Where(x => !x.Funcionario.Eliminado && x.CaixaFechamento == null &&  x.Caixa.EmpresaId == empresaId)
                .ToList();
        }

        /// <summary>
        /// Returns the open session on the company's Principal register, or null when there is
        /// none. No ordering is applied, so if more than one session matches, the database decides
        /// which one is returned.
        /// </summary>
        public CaixaAbertura CofrePorEmpresaId(byte empresaId)
        {
            return _context.CaixaAberturas
                .AsNoTracking()
                .Include(x => x.Caixa)
                .Include(x => x.CaixaFechamento)
                .Where(x => x.CaixaFechamento == null && x.Caixa.EmpresaId == empresaId && x.Caixa.Principal)
                .FirstOrDefault();
        }

        public void EstornarFechamento(CaixaFechamento caixaFechamento)
        {
            // Reversing a closing deletes its row, which makes the session count as open again in
            // the queries above, and the next opening the closing made under its lancamento. It is
            // persisted only when the context is saved.
            _context.CaixaFechamentos.Remove(caixaFechamento);
            // RemoveRange enumerates this Where, which runs a query that loads the matching
            // openings into the context so they can be marked Deleted.
            _context.CaixaAberturas.RemoveRange(_context.CaixaAberturas.Where(x => x.LancamentoId == caixaFechamento.LancamentoId));
        }

        public void Fechamento(CaixaFechamento caixaFechamento)
        {
            _context.CaixaFechamentos.Add(caixaFechamento);
        }

        /// <summary>
        /// Returns the closed sessions of the filter's company, newest opening first, narrowed by
        /// each optional filter value that is set.
        /// </summary>
        public IEnumerable<CaixaAbertura> ProcurarCaixaFechado(CaixaProcuraFiltroCommand filtro)
        {
            var query = _context.CaixaAberturas
                .AsNoTracking()
                .Include(x => x.Caixa)
                .Include(x => x.CaixaFechamento)
                .Include(x => x.Funcionario).ThenInclude(x => x.Pessoa)
                .Where(x => x.Caixa.EmpresaId == filtro.EmpresaId && x.CaixaFechamento != null);

            if (filtro.DataInicial.HasValue)
            {
                // Compares against the full DataInicial value, including its time of day.
                query = query.Where(x => x.DataAbertura >= filtro.DataInicial);
            }

            if (filtro.DataFinal.HasValue)
            {
                var dataFinal = filtro.DataFinal.Value;
                // Widens the final date to the last second of its day, so a DataFinal at 14:00
                // still admits openings up to 23:59:59 on that day.
                query = query.Where(x => x.DataAbertura <= new DateTime(dataFinal.Year, dataFinal.Month, dataFinal.Day, 23, 59, 59));
            }

            if (filtro.FuncionarioId.HasValue)
            {
                query = query.Where(x => x.FuncionarioId == filtro.FuncionarioId);
            }

            query = query.OrderByDescending(x => x.DataAbertura);

            return query.ToList();
        }

        /// <summary>
        /// Returns the closing of a session with the session, its register and the employee's
        /// person loaded, or null while the session is still open.
        /// </summary>
        public CaixaFechamento RecuperarCaixaFechamentoPorCaixaAberturaId(Guid caixaAberturaId)
        {
            return _context.CaixaFechamentos
                .AsNoTracking()
                .Include(x => x.CaixaAbertura).ThenInclude(x => x.Caixa)
                .Include(x => x.CaixaAbertura).ThenInclude(x => x.Funcionario).ThenInclude(x => x.Pessoa)
                .Where(x => x.CaixaAberturaId == caixaAberturaId)
                .FirstOrDefault();
        }

        /// <summary>
        /// Builds the payment totals of one session from two SQL queries: card values grouped by
        /// acquirer, flag, brand and card type, and the other payment kinds grouped by species.
        /// Both result sets are then folded in memory into the top-level totals and a per-acquirer
        /// breakdown.
        /// </summary>
        public ResumoValoresViewCommand ResumoPagamentosPorCaixaAberturaId(Guid caixaAberturaId)
        {
            var caixaFechamento = _context.CaixaFechamentos
                .AsNoTracking()
                .Where(x => x.CaixaAberturaId == caixaAberturaId)
                .FirstOrDefault();

            var totalPrazo = EEspecieValor.Prazo;
            var whereAdicional = "";

            // When the session is closed, values posted under the closing's own lancamento are
            // left out, but only the non-card query appends this clause. While the session is
            // open, lancamentoId is passed as null and the SQL does not use it.
            if (caixaFechamento != null)
            {
                whereAdicional = " And F.\"LancamentoId\" <> @lancamentoId";
            }

            // The inner joins keep only card values that have a brand and an acquirer whose
            // supplier has a person name. Each group's sum is rounded to two decimals in SQL
            // before the groups are added up here.
            var vendasValoresCartao = _context.Connection().Query<VendaCartaoViewModel>
            (
                "Select P.\"Nome\" AS NomeAdquirente, " +
                    "A.\"DetalharBandeiraFechamentoCaixa\", " +
                    "B.\"NomeBandeira\", " +
                    "FVC.\"TipoCartao\", " +
                    "Round(Sum(FV.\"Valor\"), 2) AS Total " +
                "From \"Financeiro\" AS F " +
                "Inner Join \"FinanceiroValor\" AS FV On F.\"Id\" = FV.\"FinanceiroId\" " +
                "Inner Join \"FinanceiroValorCartao\" AS FVC On FV.\"Id\" = FVC.\"FinanceiroValorId\" " +
                "Inner Join \"CartaoBandeira\" AS B On FVC.\"CartaoBandeiraId\" = B.\"Id\" " +
                "Inner Join \"AdquirenteMeio\" AS AM On FVC.\"AdquirenteMeioId\" = AM.\"Id\" " +
                "Inner Join \"Adquirente\" AS A On AM.\"AdquirenteId\" = A.\"Id\" " +
                "Inner Join \"Fornecedor\" AS FN On A.\"FornecedorId\" = FN.\"Id\" " +
                "Inner Join \"Pessoa\" As P On FN.\"PessoaId\" = P.\"Id\" " +
                "Inner Join \"CaixaFinanceiro\" AS CF On F.\"Id\" = CF.\"FinanceiroId\" " +
                "Where CF.\"CaixaAberturaId\" = @caixaAberturaId " +
                "Group By P.\"Nome\", A.\"DetalharBandeiraFechamentoCaixa\", B.\"NomeBandeira\", FVC.\"TipoCartao\"",
                new 
                {
                    caixaAberturaId = caixaAberturaId
                }
            ).ToList();

            // The left join with FVC.Id IS NULL keeps only values that have no card row, and Prazo
            // values are excluded, so credit sales do not reach these totals.
            var vendasValoresTipo = _context.Connection().Query<VendaTipoViewModel>
            (
                "Select FV.\"ValorEspecie\", Round(Sum(FV.\"Valor\"), 2) AS Total " +
                "From \"Financeiro\" AS F " +
                "Inner Join \"FinanceiroValor\" AS FV On F.\"Id\" = FV.\"FinanceiroId\" " +
                "Left Join \"FinanceiroValorCartao\" AS FVC On FV.\"Id\" = FVC.\"FinanceiroValorId\" " +
                "Inner Join \"CaixaFinanceiro\" AS CF On F.\"Id\" = CF.\"FinanceiroId\" " +
                "Where FVC.\"Id\" IS NULL And CF.\"CaixaAberturaId\" = @caixaAberturaId And FV.\"ValorEspecie\" <> @especiePrazo" + whereAdicional + " " +
                "Group By FV.\"ValorEspecie\"",
                new 
                { 
                    caixaAberturaId = caixaAberturaId,
                    especiePrazo = totalPrazo,
                    lancamentoId = caixaFechamento?.LancamentoId
                }
            ).ToList();

            // Credit and debit come from the card rows; cash, PIX and deposit come from the
            // non-card rows. A kind with no rows sums to zero.
            var vendaResumoPagamento = new ResumoValoresViewCommand
            (
                vendasValoresCartao.Where(x => x.TipoCartao == ETipoCartao.Credito).Sum(x => x.Total),
                vendasValoresCartao.Where(x => x.TipoCartao == ETipoCartao.Debito).Sum(x => x.Total),
                vendasValoresTipo.Where(x => x.ValorEspecie == EEspecieValor.Dinheiro).Sum(x => x.Total),
                vendasValoresTipo.Where(x => x.ValorEspecie == EEspecieValor.PIX).Sum(x => x.Total),
                vendasValoresTipo.Where(x => x.ValorEspecie == EEspecieValor.Deposito).Sum(x => x.Total)
            );

            vendaResumoPagamento.Adquirentes = new List<ResumoValorAdquirenteCommand>();

            // Distinct compares the anonymous type's name and flag by value. An acquirer name
            // whose rows carry both flag values therefore yields two entries, and each of them
            // sums every row with that name below.
            foreach (var adquirenteVenda in vendasValoresCartao.Select(x => new { x.NomeAdquirente, x.DetalharBandeiraFechamentoCaixa }).Distinct())
            {
                var adquirente = new ResumoValorAdquirenteCommand
                {
                    NomeAdquirente = adquirenteVenda.NomeAdquirente,
                    DetalharBandeiraFechamentoCaixa = adquirenteVenda.DetalharBandeiraFechamentoCaixa
                };

                // Totals by card type for this acquirer; for example, rows (Visa, Credito, 100),
                // (Master, Credito, 50) and (Visa, Debito, 30) give Credito 150 and Debito 30.
                adquirente.Valores = vendasValoresCartao
                    .Where(x => x.NomeAdquirente == adquirente.NomeAdquirente)
                    .GroupBy(x => x.TipoCartao).Select(x => new ResumoValoreAdquirenteTipoCartaoValorCommand {
                        TipoCartao = x.Key,
                        Valor = x.Sum(f => f.Total)
                    })
                    .ToList();

                if (adquirente.DetalharBandeiraFechamentoCaixa)
                {
                    // With the same rows, this grouping yields Visa with Credito 100 and Debito
                    // 30, and Master with Credito 50.
                    var bandeirasAgrupado = vendasValoresCartao
                        .Where(x => x.NomeAdquirente == adquirente.NomeAdquirente)
                        .GroupBy(x => new { x.TipoCartao, x.NomeBandeira })
                        .Select(x => new { 
                            x.Key.NomeBandeira, 
                            x.Key.TipoCartao, 
                            Valor = x.Sum(f => f.Total) 
                        })
                        .ToList();

                    foreach (var band in bandeirasAgrupado)
                    {
                        // Reuses the brand entry if an earlier group already created it, so each
                        // brand appears once and holds one value per card type.
                        var bandeira = adquirente.Bandeiras.Where(x => x.NomeBandeira == band.NomeBandeira).FirstOrDefault();
                        
                        if (bandeira == null)
                        {
                            bandeira = new ResumoAdquirenteBandeiraCommand
                            {
                                NomeBandeira = band.NomeBandeira,
                            };

                            bandeira.Valores = [];
                            adquirente.Bandeiras.Add(bandeira);
                        }

                        bandeira.Valores.Add(new ResumoValoreAdquirenteTipoCartaoValorCommand {
                            TipoCartao = band.TipoCartao,
                            Valor = band.Valor
                        });
                    }
                }

                vendaResumoPagamento.Adquirentes.Add(adquirente);
            }

            return vendaResumoPagamento;
        }

        /// <summary>
        /// Returns the session with this Id along with its closing, its register and company, and
        /// the employee's person, or null when no session has that Id.
        /// </summary>
        public CaixaAbertura RetornarCaixaAberturaPorId(Guid id)
        {
            var caixaAbertura = _context.CaixaAberturas
                .AsNoTracking()
                .Include(x => x.CaixaFechamento)
                .Include(x => x.Caixa).ThenInclude(x => x.Empresa)
                .Include(x => x.Funcionario).ThenInclude(x => x.Pessoa)
                .Where(x => x.Id == id)
                .FirstOrDefault();

            return caixaAbertura;
        }

        /// <summary>
        /// Returns the company's sessions opened between the two instants, both ends inclusive,
        /// whether open or closed. Unlike ProcurarCaixaFechado, the final value is used as given
        /// and is not widened to the end of its day.
        /// </summary>
        public List<CaixaAbertura> RetornarCaixaAberturaPorPeriodo(DateTime dataInicial, DateTime dataFinal, byte empresaId)
        {
            var caixaAberturas = _context.CaixaAberturas
                .AsNoTracking()
                .Include(x => x.Funcionario).ThenInclude(x => x.Pessoa)
                .Where(x => x.DataAbertura >= dataInicial && x.DataAbertura <= dataFinal && x.Caixa.EmpresaId == empresaId)
                .ToList();

            return caixaAberturas;
        }

        /// <summary>
        /// Matches on CaixaAberturaId, so the argument is a session id; the result is null while
        /// that session is open.
        /// </summary>
        public CaixaFechamento RetornarFechamentoPorId(Guid id)
        {
            var caixaFechamento = _context.CaixaFechamentos
                .AsNoTracking()
                .Where(x => x.CaixaAberturaId == id)
                .FirstOrDefault();

            return caixaFechamento;
        }

        /// <summary>
        /// Find looks up a closing by the context's key for CaixaFechamento, checking tracked
        /// entities before it queries the database; the method returns true when no closing is
        /// found.
        /// </summary>
        public bool VerificarCaixaAberto(Guid id)
        {
            var caixaFechamento = _context.CaixaFechamentos.Find(id);

            return caixaFechamento == null;
        }

        /// <summary>
        /// Marks the detached session Modified so that every property is written on save; EF Core
        /// throws if another instance with the same key is already tracked.
        /// </summary>
        public void AtualizarCaixaAbertura(CaixaAbertura caixaAbertura)
        {
            _context.Entry(caixaAbertura).State = EntityState.Modified;
        }

        /// <summary>
        /// Returns the register's latest session by its lancamento's DataLancamento, whether that
        /// session is open or closed.
        /// </summary>
        public CaixaAbertura ObterUltimoPorCaixaId(Guid caixaId)
        {
            var caixaAbertura = _context.CaixaAberturas
                .AsNoTracking()
                .Include(x => x.Lancamento)
                .Include(x => x.CaixaFechamento)
                .Include(x => x.Caixa)
                .Include(x => x.Funcionario).ThenInclude(x => x.Pessoa)
                .Where(x => x.CaixaId == caixaId)
                .OrderByDescending(x => x.Lancamento.DataLancamento)
                .FirstOrDefault();

            return caixaAbertura;
        }

        public IEnumerable<Caixa> CaixasPorEmpresaId(byte empresaId)
        {
            return _context.Caixas.AsNoTracking()
                .Where(x => x.EmpresaId == empresaId)
                .ToList();
        }

        public Caixa RecuperarCaixaPorId(Guid caixaId)
        {
            return _context.Caixas.AsNoTracking()
                .Where(x => x.Id == caixaId)
                .FirstOrDefault();
        }

        /// <summary>
        /// Matches substrings through SQL LIKE, so a % or _ inside descricao acts as a wildcard.
        /// </summary>
        public IEnumerable<Caixa> ProcurarPorNome(string descricao, byte empresaId)
        {
            return _context.Caixas.AsNoTracking()
                .Where(x => EF.Functions.Like(x.Descricao, $"%{descricao}%") && x.EmpresaId == empresaId)
                .ToList();
        }

        public Caixa RetornarCaixaPorId(Guid id)
        {
            return _context.Caixas.AsNoTracking()
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public void Atualizar(Caixa caixa)
        {
            _context.Entry(caixa).State = EntityState.Modified;
        }

        public void Inserir(Caixa caixa)
        {
            _context.Caixas.Add(caixa);
        }

        /// <summary>
        /// Returns the register's latest still-open session, ordered the same way as
        /// ObterUltimoPorCaixaId.
        /// </summary>
        public CaixaAbertura RecuperarCaixaAberturaPorCaixaId(Guid caixaId)
        {
            return _context.CaixaAberturas
                .AsNoTracking()
                .Include(x => x.Lancamento)
                .Include(x => x.Caixa)
                .Include(x => x.CaixaFechamento)
                .Where(x => x.CaixaId == caixaId && x.CaixaFechamento == null)
                .OrderByDescending(x => x.Lancamento.DataLancamento)
                .FirstOrDefault();
        }

        /// <summary>
        /// Row shape for the non-card query; Dapper maps columns by name, so ValorEspecie and the
        /// Total alias must match these properties.
        /// </summary>
        private class VendaTipoViewModel
        {
            public EEspecieValor ValorEspecie { get; set; }

            public decimal Total { get; set; }
        }

        /// <summary>
        /// Row shape for the card query; NomeAdquirente and Total are aliases that the SELECT
        /// defines.
        /// </summary>
        private class VendaCartaoViewModel
        {
            public string NomeAdquirente { get; set; }

            public bool DetalharBandeiraFechamentoCaixa { get; set; }
            
            public string NomeBandeira { get; set; }
            
            public ETipoCartao TipoCartao { get; set; }

            public decimal Total { get; set; }
        }

    }
}
