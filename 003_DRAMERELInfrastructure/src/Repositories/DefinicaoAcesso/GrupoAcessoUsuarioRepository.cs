/*
 * Adds, removes and reads links between access groups and users, keyed by the pair of group id and
 * user id. Changes are only staged on the shared context, and the caller saves them.
 */
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Domain.DefinicaoAcesso.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;

namespace DRAMEREL.Infrastructure.Repositories.DefinicaoAcesso
{
    public class GrupoAcessoUsuarioRepository : IGrupoAcessoUsuarioRepository
    {
        private DRAMERELContext _context;
        public GrupoAcessoUsuarioRepository(DRAMERELContext context)
        {
            _context = context;
        }

        /// <summary>
        /// An untracked link, such as one from RecuperarPorId, is attached and marked Deleted, so
        /// the next save removes it.
        /// </summary>
        public void Eliminar(GrupoAcessoUsuario grupoAcessoUsuario)
        {
            _context.GruposAcessoUsuarios.Remove(grupoAcessoUsuario);
        }

        public void Inserir(GrupoAcessoUsuario grupoAcessoUsuario)
        {
            _context.GruposAcessoUsuarios.Add(grupoAcessoUsuario);
        }

        /// <summary>
        /// Null when this user is not in this group.
        /// </summary>
        public GrupoAcessoUsuario? RecuperarPorId(Guid grupoAcessoId, Guid usuarioId)
        {
            return _context
                            .GruposAcessoUsuarios
                            .AsNoTracking()
                            .Where(x => x.GrupoAcessoId == grupoAcessoId && x.UsuarioId == usuarioId)
                            .FirstOrDefault();
        }
    }
}
