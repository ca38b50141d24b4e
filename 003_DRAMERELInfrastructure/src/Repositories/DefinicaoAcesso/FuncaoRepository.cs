/*
 * Maintains Funcao records through the EF Core context and checks whether a user may reach a path.
 * Atualizar, Eliminar and Inserir only stage changes on the context. Reads use AsNoTracking, so an
 * entity read here and then changed must go back through Atualizar to be marked Modified.
 * UsuarioAcessoValido bypasses EF and runs raw SQL through Dapper on the context's connection.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Domain.DefinicaoAcesso.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.DefinicaoAcesso
{
    public class FuncaoRepository : IFuncaoRepository
    {
        private DRAMERELContext _context;

        public FuncaoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(Funcao funcao)
        {
            // Marking the whole entry Modified writes every column on save, attaching the entity
            // first if it is untracked.
            _context.Entry(funcao).State = EntityState.Modified;
        }

        public void Eliminar(Funcao funcao)
        {
            _context.Funcoes.Remove(funcao);
        }

        public void Inserir(Funcao funcao)
        {
            _context.Funcoes.Add(funcao);
        }

        public Funcao RecuperarPorId(Guid id)
        {
            return _context.Funcoes.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public IEnumerable<Funcao> RecuperarTodas()
        {
            return _context.Funcoes.AsNoTracking().ToList();
        }

        public bool UsuarioAcessoValido(Guid usuarioId, string caminho)
        {
            // Access chain: user to group through GrupoAcessoUsuario, group to function through
            // GrupoAcessoFuncao, then an exact match on the function's Caminho; both values are
            // bound as parameters.
            var query = "Select GA.\"Id\" From \"GrupoAcesso\" AS GA Inner Join \"GrupoAcessoUsuario\" AS GAU On GA.\"Id\" = GAU.\"GrupoAcessoId\" Inner Join \"GrupoAcessoFuncao\" AS GAF On GA.\"Id\" = GAF.\"GrupoAcessoId\" Inner Join \"Funcao\" AS F On GAF.\"FuncaoId\" = F.\"Id\" Where GAU.\"UsuarioId\" = @usuarioId And F.\"Caminho\" = @caminho";

            // Any row means at least one of the user's groups grants the path; no match gives
            // false.
            var retorno = _context.Connection().Query<Guid>(query, new { usuarioId, caminho }).Any();

            return retorno;
        }
    }
}
