/*
 * A link row placing a user in an access group. It is identified by the group and user ids, with
 * no Id of its own. DefinicaoAcessoCommandHandler creates these to add members and builds them
 * again from the same two ids to remove members.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.DefinicaoAcesso.Entities
{
    public class GrupoAcessoUsuario
    {
        #region Entity framework
        protected GrupoAcessoUsuario()
        {

        }
        #endregion

        #region Construtores
        public GrupoAcessoUsuario(Guid grupoAcessoId, Guid usuarioId)
        {
            GrupoAcessoId = grupoAcessoId;
            UsuarioId = usuarioId;
        }
        #endregion

        #region Atributos
        public Guid GrupoAcessoId { get; private set; }
        public Guid UsuarioId { get; private set; }
        #endregion

        #region Navegadores
        public virtual GrupoAcesso GrupoAcesso { get; set; }
        public virtual Usuario Usuario { get; set; }
        #endregion
    }
}
