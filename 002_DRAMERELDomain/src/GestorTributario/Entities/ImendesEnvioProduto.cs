/*
 * Links one product to one submission batch by their ids. It has navigation properties to the
 * batch, to the product and to a single return record.
 */
using System;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Cadastros.Entities;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.Domain.GestorTributario.Entities
{
    public class ImendesEnvioProduto : Entity
    {
        public ImendesEnvioProduto(Guid id, Guid imendesEnvioId, Guid produtoId)
        {
            Id = id;
            ImendesEnvioId = imendesEnvioId;
            ProdutoId = produtoId;
        }

        // Atributos
        public Guid ImendesEnvioId { get; private set; }
        public Guid ProdutoId { get; private set; }

        public virtual ImendesEnvio ImendesEnvio { get; set; }

        public virtual Produto Produto { get; set; }

        /// <summary>
        /// A single reference rather than a collection, so each product in a batch has at most one
        /// return record.
        /// </summary>
        public virtual ImendesEnvioProdutoRetorno ImendesEnvioProdutoRetorno { get; set; }
    }
}
