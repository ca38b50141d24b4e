/*
 * Stores stock-taking data as a hierarchy: a Balanco holds sections, each section has numbered
 * counting rounds, each round has operations, and each operation has counted items. EF Core stages
 * the inserts and reads one level at a time, by id or by parent key plus number. The counted-item
 * report joins all four levels in raw SQL through Dapper on the same context. Reads return
 * untracked entities, so a Balanco edited after reading goes back through AtualizarBalanco.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.ControleBalanco.Entities;
using DRAMEREL.Domain.ControleBalanco.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.ControleBalanco
{
    /// <summary>
    /// Repository over the shared DRAMERELContext for stock-taking data. Insert and update methods only
    /// stage changes; nothing reaches the database until the context saves.
    /// </summary>
    public class BalancoRepository : IBalancoRepository
    {
        private DRAMERELContext _context;

        public BalancoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void AtualizarBalanco(Balanco balanco)
        {
            // Marking the entry Modified attaches the untracked Balanco and writes every column on
            // save. It throws if another instance with the same Id is already tracked by this
            // context.
            _context.Entry(balanco).State = EntityState.Modified;
        }

        public void InserirBalanco(Balanco balanco)
        {
            _context.Balancos.Add(balanco);
        }

        public void InserirConclusao(BalancoConclusao conclusao)
        {
            _context.BalancosConclusoes.Add(conclusao);
        }

        public void InserirResultado(BalancoResultado balancoResultado)
        {
            _context.BalancosResultados.Add(balancoResultado);
        }

        public void InserirSecao(BalancoSecao secao)
        {
            _context.BalancosSecoes.Add(secao);
        }

        public void InserirSecaoContagem(BalancoSecaoContagem contagem)
        {
            _context.BalancosSecoesContagens.Add(contagem);
        }

        public void InserirSecaoContagemOperacao(BalancoSecaoContagemOperacao operacao)
        {
            _context.BalancosSecoesContagensOperacoes.Add(operacao);
        }

        public List<BalancoResultado> ObterResultadosPorBalancoId(Guid balancoId)
        {
            // Every result row of the balanco; an empty list if there are none.
            return _context.BalancosResultados.AsNoTracking().Where(x => x.BalancoId == balancoId).ToList();
        }

        public Balanco RecuperarBalancoAbertoPorEmpresaId(byte empresaId)
        {
            // The company's open balanco, or null when none is open; with several open, no
            // ordering picks which one.
            return _context.Balancos.AsNoTracking().Where(x => x.Status == Domain.ControleBalanco.Enums.EBalancoStatus.Aberto && x.EmpresaId == empresaId).FirstOrDefault();
        }

        public Balanco RecuperarBalancoPorId(Guid id)
        {
            return _context.Balancos.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public BalancoSecaoContagem RecuperarBalancoSecaoContagemPorContagemIdNumeroContagem(Guid balancoSecaoId, int numeroContagem)
        {
            // One round of one section, for example section S round 2; null when that round was
            // never started.
            return _context.BalancosSecoesContagens.AsNoTracking().Where(x => x.BalancoSecaoId == balancoSecaoId && x.NumeroContagem == numeroContagem).FirstOrDefault();
        }

        public BalancoSecaoContagem RecuperarContagemPorId(Guid id)
        {
            return _context.BalancosSecoesContagens.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Raw SQL through Dapper walks item to operation to count to section, so filtering on
        /// BalancoId and NumeroContagem needs no navigation properties. Each section gives the
        /// items of its highest started round not above numeroContagem. The quoted identifiers keep
        /// PostgreSQL from folding the names to lower case. The returned items are not tracked by
        /// the context.
        /// </summary>
        public List<BalancoSecaoContagemOperacaoItem> RecuperarItensContadosPorBalancoIdNumeroContagem(Guid balancoId, int numeroContagem)
        {
            // Example with numeroContagem 2: a section with rounds 1, 2 and 3 gives round 2's
            // items, and one with only round 1 gives round 1's. A section whose first round is 3
            // has a NULL subquery, fails the equality and gives nothing. Items from every
            // operation of the chosen round are returned. Dapper matches result columns to
            // properties by name.
            var linhas = _context.Connection().Query<BalancoSecaoContagemOperacaoItem>(@"SELECT BSCOI.* 
                                                                                          From ""BalancoSecaoContagemOperacaoItem"" AS BSCOI 
                                                                                          Inner Join ""BalancoSecaoContagemOperacao"" AS BSCO On BSCOI.""BalancoSecaoContagemOperacaoId"" = BSCO.""Id"" 
                                                                                          Inner Join ""BalancoSecaoContagem"" AS BSC On BSCO.""BalancoSessaoContagemId"" = BSC.""Id"" 
                                                                                          Inner Join ""BalancoSecao"" AS BS On BSC.""BalancoSecaoId"" = BS.""Id"" 
                                                                                          Where BS.""BalancoId"" = @balandoId And BSC.""NumeroContagem"" = (Select Max(C.""NumeroContagem"") From ""BalancoSecaoContagem"" AS C Where C.""BalancoSecaoId"" = BS.""Id"" And C.""NumeroContagem"" <= @numeroContagem)", new { balandoId = balancoId, numeroContagem = numeroContagem });
            // Query buffers the rows by default; ToList copies them into the List the method
            // returns.
            return linhas.ToList();
        }

        public BalancoSecaoContagemOperacao RecuperarOperacaoPorId(Guid id)
        {
            return _context.BalancosSecoesContagensOperacoes.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public BalancoSecao RecuperarSecaoPorBalancoIdNumeroSecao(Guid balancoId, int numeroSecao)
        {
            // Sections are addressed by balanco plus their number; null when that number does not
            // exist in the balanco.
            return _context.BalancosSecoes.AsNoTracking().Where(x => x.BalancoId == balancoId && x.NumeroSecao == numeroSecao).FirstOrDefault();
        }

        public BalancoSecao RecuperarSecaoPorId(Guid id)
        {
            return _context.BalancosSecoes.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }
    }
}
