/*
 * Links one product to a Receita as an ingredient, with its quantity and its ETipoIngrediente
 * kind. All fields are set once by the constructor, and the protected empty constructor allows
 * building an instance without them. It defines no validation of its own.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Receitas.Enums;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRAMEREL.Domain.Receitas.Entities
{
    public class ReceitaIngrediente : Entity
    {
        protected ReceitaIngrediente()
        {
        }

        public ReceitaIngrediente(Guid id, Guid receitaId, Guid produtoId, decimal quantidade, ETipoIngrediente tipoIngrediente)
        {
            Id = id;
            ReceitaId = receitaId;
            ProdutoId = produtoId;
            Quantidade = quantidade;
            TipoIngrediente = tipoIngrediente;
        }

        public Guid ReceitaId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public decimal Quantidade { get; private set; }
        public ETipoIngrediente TipoIngrediente { get; private set; }

        public virtual Produto Produto { get; set; }
        public virtual Receita Receita { get; set; }
    }
}
