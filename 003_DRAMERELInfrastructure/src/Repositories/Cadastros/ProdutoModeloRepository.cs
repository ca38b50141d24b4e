/*
 * Stages inserts and full updates of product models on DRAMERELContext and runs untracked reads,
 * leaving the save to the caller.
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
    public class ProdutoModeloRepository : IProdutoModeloRepository
    {
        private DRAMERELContext _context;
        public ProdutoModeloRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ProdutoModelo modelo)
        {
            // Marks every property of the detached model modified, so all its columns are
            // rewritten on save.
            _context.Entry(modelo).State = EntityState.Modified;
        }

        public void Inserir(ProdutoModelo modelo)
        {
            _context.ProdutosModelos.Add(modelo);
        }

        public IEnumerable<ProdutoModelo> ProcurarPorNomeCategoria(string nomeModelo)
        {
            // Prefix match on the model name that skips models flagged Eliminado: "Cam" becomes
            // "Cam%", which finds "Camisa" but not "Blusa Cam". An empty string lists all models
            // that are not eliminated.
            return _context.ProdutosModelos
                .AsNoTracking()
                .Where(x => x.Eliminado == false && EF.Functions.Like(x.NomeModelo, $"{nomeModelo}%"))
                .ToList();
        }

        public ProdutoModelo RecuperarPorId(Guid modeloId)
        {
            return _context.ProdutosModelos
                .AsNoTracking()
                .Where(x => x.Id == modeloId)
                .FirstOrDefault();
        }
    }
}
