/*
 * Manages the link rows between access groups and functions, keyed by the pair of group id and
 * function id. Insert and remove only stage changes on the shared context and do not save. The
 * permission check uses a raw Dapper query on the context's connection instead of EF.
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
    public class GrupoAcessoFuncaoRepository : IGrupoAcessoFuncaoRepository
    {
        private DRAMERELContext _context;

        public GrupoAcessoFuncaoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Eliminar(GrupoAcessoFuncao grupoAcessoFuncao)
        {
            _context.GruposAcessoFuncoes.Remove(grupoAcessoFuncao);
        }

        public void Inserir(GrupoAcessoFuncao grupoAcessoFuncao)
        {
            _context.GruposAcessoFuncoes.Add(grupoAcessoFuncao);
        }

        public GrupoAcessoFuncao RecuperarPorId(Guid grupoAcessoId, Guid funcaoId)
        {
            // Both ids must match; returns null when the pair is not linked.
            return _context.GruposAcessoFuncoes.AsNoTracking().Where(x => x.GrupoAcessoId == grupoAcessoId && x.FuncaoId == funcaoId).FirstOrDefault();
        }

        public bool UsuarioTemPermissaoParaFuncao(Guid usuarioId, Guid funcaoId)
        {
            // Walks from user to group membership to group-function link. Because the join starts
            // from Usuario, the user row must exist. The dynamic Query returns rows, and
            // FirstOrDefault yields null when there are none.
            var select = _context.Connection().Query("SELECT U.\"Id\" FROM \"Usuario\" AS U Inner Join \"GrupoAcessoUsuario\" AS GAU On U.\"Id\" = GAU.\"UsuarioId\" Inner Join \"GrupoAcesso\" AS GA On GAU.\"GrupoAcessoId\" = GA.\"Id\" Inner Join \"GrupoAcessoFuncao\" AS GAF On GA.\"Id\" = GAF.\"GrupoAcessoId\" Where U.\"Id\" = @usuarioId And GAF.\"FuncaoId\" = @funcaoId", new { usuarioId, funcaoId }).FirstOrDefault();

            // A non-null row means some group of the user holds the function.
            return select != null;
        }
    }
}
