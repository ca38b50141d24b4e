/*
 * Records denied-access entries and their permission rows on the shared DRAMERELContext, and
 * answers two lookups about them. The insert methods only stage additions on the context. None of
 * the methods here calls SaveChanges, so the caller must save the context before the rows reach
 * the database.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Domain.DefinicaoAcesso.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.DefinicaoAcesso
{
    public class AcessoNegadoRepository : IAcessoNegadoRepository
    {
        private DRAMERELContext _context;

        public AcessoNegadoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Inserir(AcessoNegado acessoNegado)
        {
            _context.AcessosNegados.Add(acessoNegado);
        }

        public void InserirPermissaoAcessoNegado(AcessoNegadoPermissao permissao)
        {
            _context.AcessosNegadosPermissoes.Add(permissao);
        }

        public AcessoNegado RecuperarPorId(Guid acessoNegadoId)
        {
            // Reads the entry without tracking and loads its Permissao navigation in the same
            // query; returns null when no row has the id.
            return _context.AcessosNegados.AsNoTracking()
                .Include(x => x.Permissao)
                .Where(x => x.Id == acessoNegadoId)
                .FirstOrDefault();
        }

        public bool VerificarPermissaoAcessoNegadoPorId(Guid id)
        {
            // True when at least one permission row points at the given denied-access id; false
            // for an unknown id.
            bool retorno = _context.AcessosNegadosPermissoes.AsNoTracking().Where(x => x.AcessoNegadoId == id).Any();

            return retorno;
        }
    }
}
