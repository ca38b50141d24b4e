/*
 * Budget header entity holding the client, the employee, the Lancamento entry record, four
 * monetary totals and a note, with its item lines in Itens. Its scalar properties have private
 * setters and change only through the Atualizar methods, which OrcamentoCommandHandler calls on
 * update. Callers supply the totals; nothing here computes them.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleOrcamento.Entities
{
    public class Orcamento : Entity
    {
        /// <summary>
        /// Protected parameterless constructor, usable by subclasses and reflection-based
        /// materialisation. It sets no fields.
        /// </summary>
        protected Orcamento() : base()
        {
        }

        /// <summary>
        /// Stores the arguments as given. totalProduto is the gross total, which the handler fills
        /// from the items' TotalBruto.
        /// </summary>
        public Orcamento(Guid id, Guid clienteId, Guid funcionarioId, Guid lancamentoId, decimal totalProduto, 
                         decimal totalDesconto, decimal totalAcrescimo, decimal totalLiquido, string observacao)
        {
            Id = id;
            ClienteId = clienteId;
            FuncionarioId = funcionarioId;
            LancamentoId = lancamentoId;
            TotalProduto = totalProduto;
            TotalDesconto = totalDesconto;
            TotalAcrescimo = totalAcrescimo;
            TotalLiquido = totalLiquido;
            Observacao = observacao;
        }

        public Guid    ClienteId    { get; private set; }
        public Guid    FuncionarioId { get; private set; }
        public Guid    LancamentoId { get; private set; }
        public decimal TotalProduto { get; private set; } //totalBruto
        public decimal TotalDesconto { get; private set; }
        public decimal TotalAcrescimo { get; private set; }
        public decimal TotalLiquido { get; private set; }
        public string  Observacao    { get; private set; }

        /// <summary>
        /// Virtual navigation properties for the related client, employee and entry record,
        /// alongside their Guid keys above.
        /// </summary>
        public virtual Cliente      Cliente      { get; set; }
        public virtual Funcionario  Funcionario  { get; set; }
        public virtual Lancamento   Lancamento   { get; set; }

        public ICollection<OrcamentoItem>    Itens      { get; set; }

        public void AtualizarCliente(Guid clienteId)
        {
            this.ClienteId = clienteId;
        }
        
        public void AtualizarFuncionario(Guid funcionarioId)
        {
            this.FuncionarioId = funcionarioId;
        }

        /// <summary>
        /// Replaces all four totals together and takes the values as given, without recomputing any
        /// of them.
        /// </summary>
        public void AtualizarTotais(decimal totalProduto, decimal totalDesconto, decimal totalAcrescimo, decimal totalLiquido)
        {
            this.TotalProduto = totalProduto;
            this.TotalDesconto = totalDesconto;
            this.TotalAcrescimo = totalAcrescimo;
            this.TotalLiquido = totalLiquido;
        }

        public void AtualizarObservacao(string observacao)
        {
            this.Observacao = observacao;
        }
    }
}
