/*
 * Defines a DesossaPeca: a named piece tied to a product, with its collection of cuts. Eliminar
 * deletes it softly by setting a flag. Only code in the same assembly can change the name and
 * product, through AtualizarCampos.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Receitas.Entities
{
    public class DesossaPeca
    {
        protected DesossaPeca()
        {
            
        }

        public DesossaPeca(Guid id, string nomePeca, Guid produtoId)
        {
            Id = id;
            NomePeca = nomePeca;
            ProdutoId = produtoId;
        }

        public Guid Id { get; private set; }
        public string NomePeca { get; private set; }
        public Guid ProdutoId { get; private set; }
        /// <summary>
        /// This is false after construction. Eliminar sets it to true, and nothing here resets it.
        /// </summary>
        public bool Eliminado { get; private set; }

        public void Eliminar()
        {
            Eliminado = true;
        }

        internal void AtualizarCampos(string nomePeca, Guid produtoId)
        {
            NomePeca = nomePeca;
            ProdutoId = produtoId;
        }

        public virtual Produto Produto { get; set; }
        public ICollection<DesossaPecaCorte> Cortes { get; set; }
    }
}
