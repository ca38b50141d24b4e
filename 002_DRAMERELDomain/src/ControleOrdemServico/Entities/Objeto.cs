/*
 * Entity for a kind of object that service orders can reference, holding a name, an active flag
 * and the values recorded under it. The protected parameterless constructor lets the persistence
 * layer create instances. Desativar only clears Ativo and leaves the record and its ObjetosValores
 * in place.
 */
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleOrdemServico.Entities
{
    public class Objeto : Entity
    {
        #region Entity
        protected Objeto()
        {

        }
        #endregion

        #region Construtores
        public Objeto(Guid id, string nomeObjeto, bool ativo)
        {
            Id = id;
            NomeObjeto = nomeObjeto;
            Ativo = ativo;
        }
        #endregion

        #region Atributos
        public string NomeObjeto { get; private set; }
        public bool Ativo { get; private set; }
        #endregion

        #region Métodos
        /// <summary>
        /// Internal, so only code in this assembly can deactivate an object.
        /// </summary>
        internal void Desativar()
        {
            Ativo = false;
        }
        #endregion

        #region Navegadores
        public virtual ICollection<ObjetoValor> ObjetosValores { get; set; }
        #endregion
    }
}
