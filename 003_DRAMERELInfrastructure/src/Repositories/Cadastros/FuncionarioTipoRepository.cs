/*
 * Stages inserts and updates of FuncionarioTipo in the shared DRAMERELContext without saving them.
 * It reads types without tracking, so returned instances are detached and must go through
 * Atualizar to be changed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class FuncionarioTipoRepository : IFuncionarioTipoRepository
    {
        private DRAMERELContext _context;
        
        public FuncionarioTipoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Attaches a detached instance, such as one from RecuperarPorId, and marks every column
        /// for writing on the next save.
        /// </summary>
        public void Atualizar(FuncionarioTipo tipo)
        {
            _context.Entry(tipo).State = EntityState.Modified;
        }

        public void Inserir(FuncionarioTipo tipo)
        {
            _context.FuncionariosTipos.Add(tipo);
        }

        public FuncionarioTipo RecuperarPorId(Guid id)
        {
            // Returns null when no type has this id.
            return _context.FuncionariosTipos.AsNoTracking().FirstOrDefault(x => x.Id == id);
        }

        public IEnumerable<FuncionarioTipo> RecuperarPorNomeTipo(string nomeTipo)
        {
            // Case-sensitive prefix match on the type name; an empty name returns all active types.
            return _context.FuncionariosTipos.AsNoTracking().Where(x => x.Ativo && EF.Functions.Like(x.NomeTipo, string.Format("{0}%", nomeTipo))).ToList();
        }
    }
}
