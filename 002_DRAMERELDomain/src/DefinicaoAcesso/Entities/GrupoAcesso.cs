/*
 * An access group belonging to a company that ties a set of users to a set of functions through
 * GrupoAcessoUsuario and GrupoAcessoFuncao rows. The public constructor starts both link
 * collections empty so callers can add to them at once. The protected one leaves them null for the
 * persistence layer to fill.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;
using Empresa = DRAMEREL.Domain.Cadastros.Entities.Empresa;

namespace DRAMEREL.Domain.DefinicaoAcesso.Entities
{
    /// <summary>
    /// Grupos de acesso de funções
    /// </summary>
    public class GrupoAcesso : Entity
    {
        #region Entity Framework
        protected GrupoAcesso() { }
        #endregion

        #region Construtores
        public GrupoAcesso(Guid id, string nomeGrupo, byte empresaId)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
            EmpresaId = empresaId;
            GruposAcessoFuncoes = new List<GrupoAcessoFuncao>();
            GrupoAcessoUsuarios = new List<GrupoAcessoUsuario>();
        }
        #endregion

        #region Atributos
        //Nome do grupo de função
        public string NomeGrupo { get; private set; }
        /// <summary>
        /// A byte, so company ids are limited to 0 through 255.
        /// </summary>
        public byte EmpresaId { get; private set; }
        #endregion

        #region Navegadores
        //Empresa
        public virtual Empresa Empresa { get; set; }
        //Funções do grupo
        public virtual ICollection<GrupoAcessoFuncao> GruposAcessoFuncoes { get; set; }
        //Usuários do grupo
        public virtual ICollection<GrupoAcessoUsuario> GrupoAcessoUsuarios { get; set; }
        #endregion
    }
}
