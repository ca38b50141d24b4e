/*
 * Stores and searches account groups on the shared context. Name searches are case-insensitive
 * prefix matches. The Procurar methods return a projection holding only the id and group name,
 * while the Recuperar methods return whole untracked entities. Writes only change tracking state,
 * so they take effect when the context saves.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Valores
{
    public class ContaGrupoRepository: IContaGrupoRepository
    {
        DRAMERELContext _context;

        public ContaGrupoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ContaGrupo contaGrupo)
        {
            _context.Entry(contaGrupo).State = EntityState.Modified;
        }

        public void Eliminar(ContaGrupo contaGrupo)
        {
            _context.ContaGrupos.Remove(contaGrupo);
        }

        public void Eliminar(Guid id)
        {
            // The group is loaded untracked and then passed to Remove, which attaches it and marks
            // it Deleted, so each delete by id costs one read first.
            Eliminar(this.RecuperarPorID(id));
        }

        public void Inserir(ContaGrupo contaGrupo)
        {
            _context.ContaGrupos.Add(contaGrupo);
        }

        public ContaGrupoBuscarCommand ProcurarPorId(Guid id)
        {
            return _context.ContaGrupos.AsNoTracking().Where(x => x.Id == id)
                .Select(x=> new ContaGrupoBuscarCommand(x.Id, x.NomeGrupo))
                .FirstOrDefault();
        }

        public IEnumerable<ContaGrupoBuscarCommand> ProcurarPorNome(string texto)
        {
            return _context.ContaGrupos.AsNoTracking()
                .Where(x => EF.Functions.Like(x.NomeGrupo.ToUpper(), texto.ToUpper() + "%"))
                .Select(x => new ContaGrupoBuscarCommand(x.Id, x.NomeGrupo))
                .ToList();
        }

        public IEnumerable<ContaGrupo> RecuperarNome(string nome)
        {
            return  _context.ContaGrupos.AsNoTracking().Where(x => EF.Functions.Like(x.NomeGrupo.ToUpper(), nome.ToUpper() + "%")).ToList();
        }

        public ContaGrupo RecuperarPorID(Guid id)
        {
            return _context.ContaGrupos.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public IEnumerable<ContaGrupo> RecuperarTodos()
        {
            return _context.ContaGrupos.AsNoTracking().ToList();
        }
    }
}
