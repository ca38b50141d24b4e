/*
 * Defines a recipe entity holding its name, resulting product, QuantidadeUnidade, ingredients and
 * the productions made from it. EhValido runs ReceitaScope over the current state, stores the
 * outcome in ValidationResult and returns whether it passed.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Receitas.Scopes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRAMEREL.Domain.Receitas.Entities
{
    public class Receita : Entity
    {
        protected Receita()
        {
            
        }

        public Receita(Guid id, string nomeReceita, Guid produtoId, decimal quantidadeUnidade)
        {
            Id = id;
            NomeReceita = nomeReceita;
            ProdutoId = produtoId;
            QuantidadeUnidade = quantidadeUnidade;
        }

        public string NomeReceita { get; private set; }
        public Guid ProdutoId { get; private set; }
        public decimal QuantidadeUnidade { get; private set; }

        public virtual ICollection<ReceitaIngrediente> Ingredientes { get; set; }
        public virtual Produto Produto { get; set; }
        public virtual ICollection<Producao> Producoes { get; set; }

        /// <summary>
        /// A new validator is built on every call, so the result always reflects the current
        /// values. For example, QuantidadeUnidade 0 fails with the quantity message, and IsValid is
        /// false.
        /// </summary>
        public override bool EhValido()
        {
            var validador = new ReceitaScope();
            ValidationResult = validador.Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
