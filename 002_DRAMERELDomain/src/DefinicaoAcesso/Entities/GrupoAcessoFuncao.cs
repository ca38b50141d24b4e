/*
 * A link row granting a function to an access group. It does not derive from Entity and has no Id
 * of its own, so the pair of ids identifies it. The update handler builds new instances from those
 * two ids to delete existing links.
 */
using System;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.DefinicaoAcesso.Entities
{
    public class GrupoAcessoFuncao
    {
        #region Entity Framework
        protected GrupoAcessoFuncao()
        {

        }
        #endregion

        #region Construtores
        public GrupoAcessoFuncao(Guid grupoAcessoId, Guid funcaoId)
        {
            GrupoAcessoId = grupoAcessoId;
            FuncaoId = funcaoId;
        }
        #endregion
        #region Atributos
        public Guid GrupoAcessoId { get; private set; }
        public Guid FuncaoId { get; private set; }
        #endregion

        #region Navegadores

        public virtual GrupoAcesso GrupoAcesso { get; set; }
        public virtual Funcao Funcao { get; set; }
        #endregion

    }
}
