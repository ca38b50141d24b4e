/*
 * Records one production run of a Receita as an Entity: the Lancamento it belongs to, the planned
 * and produced quantities, the total cost, and two stock movements, one for the ingredients and
 * one for the produced output. All values are set only through the public constructor. The
 * protected parameterless constructor lets an instance be built without them.
 */
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Movimentacao.Entities;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRAMEREL.Domain.Receitas.Entities
{
    public class Producao : Entity
    {
        protected Producao()
        {
        }

        /// <summary>
        /// Id is declared in the Entity base class and assigned here. The parameter
        /// quantidadeProduzido fills QuantidadeProduzida.
        /// </summary>
        public Producao(Guid id, Guid lancamentoId, Guid receitaId, decimal quantidade, decimal quantidadeProduzido, decimal totalCusto, Guid movimentacaoIngredienteId, Guid movimentacaoProducaoId)
        {
            Id = id;
            LancamentoId = lancamentoId;
            ReceitaId = receitaId;
            Quantidade = quantidade;
            QuantidadeProduzida = quantidadeProduzido;
            TotalCusto = totalCusto;
            MovimentacaoIngredienteId = movimentacaoIngredienteId;
            MovimentacaoProducaoId = movimentacaoProducaoId;
        }

        public Guid LancamentoId { get; private set; }
        public Guid ReceitaId { get; private set; }
        public Guid MovimentacaoIngredienteId { get; private set; }
        public Guid MovimentacaoProducaoId { get; private set; }

        public decimal Quantidade { get; private set; }
        public decimal QuantidadeProduzida { get; private set; }
        public decimal TotalCusto { get; private set; }

        public virtual Lancamento Lancamento { get; set; }
        public virtual Receita Receita { get; set; }
        /// <summary>
        /// MovimentacaoIngredientes pairs with MovimentacaoIngredienteId and MovimentacaoProducao
        /// with MovimentacaoProducaoId, even though the navigation name is plural and the id name
        /// is singular.
        /// </summary>
        public virtual MovimentacaoEstoque MovimentacaoIngredientes { get; set; }
        public virtual MovimentacaoEstoque MovimentacaoProducao { get; set; }
    }
}
