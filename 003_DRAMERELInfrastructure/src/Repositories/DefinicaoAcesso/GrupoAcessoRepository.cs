/*
 * Manages GrupoAcesso records on the shared context: Atualizar, Eliminar and Inserir only stage
 * changes for a later save. The reads return untracked groups with their function and user links,
 * or the id of the group a user holds in one company.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Domain.DefinicaoAcesso.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.DefinicaoAcesso
{
    public class GrupoAcessoRepository : IGrupoAcessoRepository
    {
        private DRAMERELContext _context;
        public GrupoAcessoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(GrupoAcesso grupoAcesso)
        {
            _context.Entry(grupoAcesso).State = EntityState.Modified;
        }

        public void Eliminar(GrupoAcesso grupoAcesso)
        {
            _context.GruposAcesso.Remove(grupoAcesso);
        }

        public void Inserir(GrupoAcesso grupoAcesso)
        {
            _context.GruposAcesso.Add(grupoAcesso);
        }

        /// <summary>
        /// Goes through the user-group link and filters on the group's company. Returns Guid.Empty
        /// when the user has no group there, and any one of them if several match, since no order
        /// is applied.
        /// </summary>
        public Guid ObterGrupoAcessoIdPorUsuarioIdEmpresaId(Guid usuarioId, byte empresaId)
        {
            return _context
                            .GruposAcessoUsuarios
                            .AsNoTracking()
                            .Include(x => x.GrupoAcesso)
                            .Where(x => x.UsuarioId == usuarioId && x.GrupoAcesso.EmpresaId == empresaId)
                            .Select(x => x.GrupoAcessoId)
                            .FirstOrDefault();
        }

        /// <summary>
        /// Loads every group of the company with its function and user links, but not the users
        /// themselves.
        /// </summary>
        public IEnumerable<GrupoAcesso> RecuperarPorEmpresaId(byte empresaId)
        {
            return _context
                            .GruposAcesso
                            .Include(x => x.GruposAcessoFuncoes)
                            .Include(x => x.GrupoAcessoUsuarios)
                            .AsNoTracking()
                            .Where(x => x.EmpresaId == empresaId)
                            .ToList();
        }

        /// <summary>
        /// Also follows each user link to its Usuario, Funcionario and Pessoa; returns null when
        /// the id is unknown.
        /// </summary>
        public GrupoAcesso? RecuperarPorId(Guid id)
        {
            return _context
                            .GruposAcesso
                            .Include(x => x.GruposAcessoFuncoes)
                            .Include(x => x.GrupoAcessoUsuarios)
                                .ThenInclude(x => x.Usuario)
                                    .ThenInclude(x => x.Funcionario)
                                        .ThenInclude(x => x.Pessoa)
                            .AsNoTracking()
                            .Where(x => x.Id == id)
                            .FirstOrDefault();
        }
    }
}
