/*
 * Stores and looks up stock movement groups through the EF context. Inserir, Atualizar and
 * Eliminar stage changes that take effect only when the context is saved. The searches return
 * either full entities or small commands holding just Id and NomeGrupo.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.Valores.Commands.MovimentacaoEstoqueGrupoCommands;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class MovimentacaoEstoqueGrupoRepository : IMovimentacaoEstoqueGrupoRepository
    {
        private DRAMERELContext _context;
        public MovimentacaoEstoqueGrupoRepository(DRAMERELContext context)
        {
            _context = context;
        }
        #region MovimentacaoEstoqueGrupo
        public void Atualizar(MovimentacaoEstoqueGrupo grupo)
        {
            _context.Entry(grupo).State = EntityState.Modified;
        }

        /// <summary>
        /// Null when no group has the id.
        /// </summary>
        public MovimentacaoEstoqueGrupoBuscarCommand ProcurarPorId(Guid id)
        {
            return _context.MovimentacaoEstoqueGrupos
                .AsNoTracking()
                .Where(x => x.Id == id)
                .Select(g => new MovimentacaoEstoqueGrupoBuscarCommand(g.Id, g.NomeGrupo))
                .FirstOrDefault();
        }

        /// <summary>
        /// Uppercasing both sides makes the prefix match ignore case. A '%' or '_' inside nome is
        /// read by LIKE as a wildcard, so a nome of "%" matches every group.
        /// </summary>
        public IEnumerable<MovimentacaoEstoqueGrupoBuscarCommand> ProcurarPorTexto(string nome)
        {
            return _context.MovimentacaoEstoqueGrupos
                .AsNoTracking()
                .Where(g => EF.Functions.Like(g.NomeGrupo.ToUpper(), nome.ToUpper() + "%"))
                .Select(g => new MovimentacaoEstoqueGrupoBuscarCommand(g.Id, g.NomeGrupo))
                .ToList();
        }

        public void Inserir(MovimentacaoEstoqueGrupo grupo)
        {
            _context.MovimentacaoEstoqueGrupos.Add(grupo);
        }

        public MovimentacaoEstoqueGrupo RecuperarPorID(Guid id)
        {
            return _context.MovimentacaoEstoqueGrupos
                            .AsNoTracking()
                            .Where(x => x.Id == id)
                            .FirstOrDefault();
        }

        /// <summary>
        /// Unlike the other reads, this one does not use AsNoTracking, so the returned groups are
        /// tracked by the context and edits to them are saved with it.
        /// </summary>
        public IEnumerable<MovimentacaoEstoqueGrupo> RecuperarTodos()
        {
            return _context.MovimentacaoEstoqueGrupos
                            .ToList();
        }
        /// <summary>
        /// A detached group is attached and marked Deleted, and its row is removed on the next
        /// save.
        /// </summary>
        public void Eliminar(MovimentacaoEstoqueGrupo grupo)
        {
            _context.MovimentacaoEstoqueGrupos.Remove(grupo);
        }
        #endregion
    }
}
