/*
 * Stages writes for product families on DRAMERELContext and reads them back, leaving the save to
 * the caller. Unlike the other repositories here, its reads are tracked. Entities returned by
 * RecuperarPorId or ProcurarPorNome can therefore be edited, and the context picks up the changes
 * on its next save.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ProdutoFamiliaRepository : IProdutoFamiliaRepository
    {
        private DRAMERELContext _context;

        public ProdutoFamiliaRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ProdutoFamilia familia)
        {
            _context.Entry(familia).State = EntityState.Modified;
        }

        public void Eliminar(ProdutoFamilia familia)
        {
            // Remove deletes the row on save, while ProcurarPorNome separately hides families
            // whose Eliminado flag is set.
            _context.ProdutosFamilias.Remove(familia);
        }

        public void Inserir(ProdutoFamilia familia)
        {
            _context.ProdutosFamilias.Add(familia);
        }

        public List<ProdutoFamilia> ProcurarPorNome(string nome)
        {
            // Contains match: "ali" finds "Familia A" and "Alimentos"; an empty string returns all
            // families not eliminated, ordered by name.
            return _context.ProdutosFamilias
                .Where(x => x.Eliminado == false && EF.Functions.Like(x.Nome, $"%{nome}%"))
                .OrderBy(x => x.Nome)
                .ToList();
        }

        public ProdutoFamilia RecuperarPorId(Guid id)
        {
            // This is a tracked query that returns null when no family has this id.
            return _context.ProdutosFamilias
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }
    }
}
