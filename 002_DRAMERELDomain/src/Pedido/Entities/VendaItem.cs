/*
 * Sale line entity holding product, sale and optional employee links, quantity, prices, totals,
 * tax data, a stock factor and line order, plus navigations to observation, optical prescription,
 * ingredients and fichas. Totals are taken as given at construction. AtualizarTotalDesconto is the
 * only method that recomputes TotalLiquido, and EhValido checks the item against VendaItemScopes.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Scopes;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Entities
{
    public class VendaItem : Entity
    {
        /// <summary>
        /// Copies every argument without checks. TotalLiquido is not derived here, so the caller
        /// must pass a value equal to TotalBruto + TotalAcrescimo - TotalDesconto if later
        /// recalculation is to agree with it.
        /// </summary>
        public VendaItem(Guid id, Guid produtoId, Guid vendaId, Guid? funcionarioId, decimal quantidade, 
            decimal preco, decimal totalBruto, decimal totalDesconto,decimal totalAcrescimo,decimal totalLiquido, 
            EFiscalTributo tributo, decimal aliquotaIcms, string pisCofinsCst, decimal precoCusto, decimal fatorEstoqueUnitario, int ordem)
        {
            Id = id;
            ProdutoId = produtoId;
            VendaId = vendaId;
            FuncionarioId = funcionarioId;
            Quantidade = quantidade;
            Preco = preco;
            TotalBruto = totalBruto;
            TotalDesconto = totalDesconto;
            TotalAcrescimo = totalAcrescimo;
            TotalLiquido = totalLiquido;
            Tributo = tributo;
            AliquotaIcms = aliquotaIcms;
            PisCofinsCst = pisCofinsCst;
            PrecoCusto = precoCusto;
            FatorEstoqueUnitario = fatorEstoqueUnitario;
            Ordem = ordem;
        }

        public Guid ProdutoId { get; private set; }
        public Guid VendaId { get; private set; }
        public Guid? FuncionarioId { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal PrecoCusto { get; private set; }
        public decimal Preco { get; private set; }
        public decimal TotalBruto { get; private set; }
        public decimal TotalDesconto { get; private set; }
        public decimal TotalAcrescimo { get; private set; }
        public decimal TotalLiquido { get; private set; }
        public EFiscalTributo Tributo { get; private set; }
        public decimal AliquotaIcms { get; private set; }
        public string PisCofinsCst { get; private set; }
        public decimal FatorEstoqueUnitario { get; private set; }   
        public int Ordem { get; private set; }

        /// <summary>
        /// Changes only the ProdutoId key; the Produto navigation is left as it is.
        /// </summary>
        public void TrocarProdutoId(Guid produtoId)
        {
            ProdutoId = produtoId;
        }

        public virtual Venda Venda { get; set; }
        public virtual Produto Produto { get; set; }
        public virtual Funcionario Funcionario { get; set; }
        public virtual VendaItemObservacao Observacao { get; set; }
        public virtual VendaItemReceitaOptica ReceitaOptica { get; set; }
        public virtual ICollection<VendaItemIngrediente> Ingredientes { get; set; }
        public virtual ICollection<VendaItemFicha> Fichas { get; set; }

        /// <summary>
        /// Builds a new VendaItemScopes validator on each call, stores its result in the inherited
        /// ValidationResult and returns IsValid, so callers can read the failures afterwards.
        /// </summary>
        public override bool EhValido()
        {
            var validator = new VendaItemScopes();

            ValidationResult = validator.Validate(this);

            return ValidationResult.IsValid;
        }
        /// <summary>
        /// Rounds with Math.Round's default banker's rounding, then rebuilds TotalLiquido from the
        /// stored totals. For example, with TotalBruto 100, TotalAcrescimo 5 and input 10.125,
        /// TotalDesconto becomes 10.12 and TotalLiquido becomes 94.88.
        /// </summary>
        public void AtualizarTotalDesconto(decimal totalDesconto)
        {
            TotalDesconto = Math.Round(totalDesconto, 2);
            TotalLiquido = TotalBruto + TotalAcrescimo - TotalDesconto;
        }
    }
}
