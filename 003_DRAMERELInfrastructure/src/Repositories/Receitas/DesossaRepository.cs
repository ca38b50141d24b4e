/*
 * Stages inserts, updates and removals of Desossa, DesossaPeca and DesossaPecaCorte entities in
 * the injected DRAMERELContext, and reads them back without tracking. No method here saves: each
 * write only changes entity state in the context, so the caller must call SaveChanges on that same
 * context instance before anything reaches the database. Reads use AsNoTracking, so an entity
 * fetched here and then edited has to be passed to Atualizar or AtualizarCorte to be written.
 * ConsultarDessosa builds a filtered query and projects each Desossa to a flat
 * DesossaConsultaViewCommand row.
 */
using Include.Core.Helper;
using DRAMEREL.Domain.Receitas.Commands.DesossaCommands;
using DRAMEREL.Domain.Receitas.Entities;
using DRAMEREL.Domain.Receitas.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;

namespace DRAMEREL.Infrastructure.Repositories.Receitas
{
    public class DesossaRepository : IDesossaRepository
    {
        private DRAMERELContext _context;

        public DesossaRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(DesossaPeca desossaPeca)
        {
            // Setting Modified attaches a detached entity and marks every scalar property as
            // changed, so the save writes all columns, not only the edited ones; if another
            // instance with the same key is already tracked by the context, this throws.
            _context.Entry(desossaPeca).State = EntityState.Modified;
        }

        public void AtualizarCorte(DesossaPecaCorte corte)
        {
            _context.Entry(corte).State = EntityState.Modified;
        }

        public List<DesossaConsultaViewCommand> ConsultarDessosa(DesossaConsultaFiltroCommand desossaConsultaFiltroCommand)
        {
            var lista = _context.Desossas
                .AsNoTracking()
                .Include(x => x.Peca)
                .Include(x => x.Lancamento)
                .ThenInclude(x => x.Usuario)
                .ThenInclude(x => x.Funcionario)
                .ThenInclude(x => x.Pessoa)
                .AsQueryable();

            // Each filter is added only when its value is set, and the filters combine with AND;
            // with all three null the query returns every Desossa.
            if (desossaConsultaFiltroCommand.Periodo.DataInicial.HasValue)
            {
                lista = lista.Where(x => x.Lancamento.DataLancamento >= desossaConsultaFiltroCommand.Periodo.DataInicial);
            }

            if (desossaConsultaFiltroCommand.Periodo.DataFinal.HasValue)
            {
                // The upper bound is inclusive, and the date goes through Strings.DataFinal before
                // the comparison.
                lista = lista.Where(x => x.Lancamento.DataLancamento <= Strings.DataFinal(desossaConsultaFiltroCommand.Periodo.DataFinal));
            }

            if (desossaConsultaFiltroCommand.DesossaPecaId.HasValue)
            {
                lista = lista.Where(x => x.DesossaPecaId == desossaConsultaFiltroCommand.DesossaPecaId);
            }

            // The projection is translated and run in the database when ToList executes; no match
            // gives an empty list, not null.
            var retorno = lista.Select(x => new DesossaConsultaViewCommand
            {
                LancamentoId = x.LancamentoId,
                NomeUsuario = x.Lancamento.Usuario.Funcionario.Pessoa.Nome,
                DataLancamento = x.Lancamento.DataLancamento,
                NomePeca = x.Peca.NomePeca,
                MovimentacaoCorteId = x.MovimentacaoCorteId,
                MovimentacaoPecaId = x.MovimentacaoPecaId,
                PesoPeca = x.PesoPeca
            }).ToList();

            return retorno;
        }

        public void EliminarCorte(DesossaPecaCorte corte)
        {
            // Remove on an untracked entity attaches it as Deleted, and the row is deleted on
            // save.
            _context.DesossaPecasCortes.Remove(corte);
        }

        public void EliminarDesossa(Desossa desossa)
        {
            _context.Desossas.Remove(desossa);
        }

        public void Inserir(DesossaPeca desossaPeca)
        {
            _context.DesossaPecas.Add(desossaPeca);
        }

        public void Inserir(Desossa desossa)
        {
            _context.Desossas.Add(desossa);
        }

        public void InserirCorte(DesossaPecaCorte desossaPecaCorte)
        {
            _context.DesossaPecasCortes.Add(desossaPecaCorte);
        }

        public DesossaPeca RecuperarPorId(Guid id)
        {
            // Returns null when no piece has this id; Cortes come loaded, each with its Produto.
            return _context.DesossaPecas
                .AsNoTracking()
                .Include(x => x.Cortes)
                .ThenInclude(x => x.Produto)
                .FirstOrDefault(x => x.Id == id);
        }

        public Desossa RecuperarPorLancamentoId(Guid lancamentoId)
        {
            return _context.Desossas
                .AsNoTracking()
                .Include(x => x.Lancamento)
                .ThenInclude(x => x.Usuario)
                .ThenInclude(x => x.Funcionario)
                .ThenInclude(x => x.Pessoa)
                .FirstOrDefault(x => x.LancamentoId == lancamentoId);
        }

        /// <summary>
        /// Substring match; an empty name matches every piece not eliminated. Returns a deferred query, run on
        /// each enumeration.
        /// </summary>
        public IEnumerable<DesossaPeca> RecuperarPorNomePeca(string nomePeca)
        {
            // Any % or _ inside nomePeca also acts as a LIKE wildcard.
            return _context.DesossaPecas
                .AsNoTracking()
                .Include(x => x.Cortes)
                .ThenInclude(x => x.Produto)
                .Where(x => x.Eliminado == false && EF.Functions.Like(x.NomePeca, $"%{nomePeca}%"));
        }
    }
}
