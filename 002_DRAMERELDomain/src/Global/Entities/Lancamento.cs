/*
 * Models a posting that ties an operation to a user, a company and a date. Many kinds of records
 * hang off it through navigation collections, from financial movements and sales to fiscal
 * documents, stock movements, submissions, production and quotations. Code builds one through the
 * public constructor, which takes all four key values. After creation, only the date and the
 * company can change, through AlterarDataLancamento and TrocarEmpresaId. Validity comes entirely
 * from the inherited ValidationResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.GestorTributario.Entities;
using DRAMEREL.Domain.ControleInventario.Entities;
using DRAMEREL.Domain.ControleCondicional.Entities;
using DRAMEREL.Domain.ControleOrcamento.Entities;
using DRAMEREL.Domain.ControleBalanco.Entities;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.Receitas.Entities;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.ControleCotacao.Entities;

namespace DRAMEREL.Domain.Global.Entities
{
    public class Lancamento : Entity
    {
        /// <summary>
        /// Parameterless and protected, so outside code cannot call it. Neither constructor creates
        /// any of the collections, so each stays null until it is assigned.
        /// </summary>
        protected Lancamento()
        {
        }

        /// <summary>
        /// Sets only the four scalar values. The Empresa and Usuario navigations are left unset.
        /// </summary>
        public Lancamento(Guid id, Guid usuarioId, byte empresaId, DateTime dataLancamento)
        {
            Id = id;
            UsuarioId = usuarioId;
            EmpresaId = empresaId;
            DataLancamento = dataLancamento;
        }

        //Colunas

        public Guid UsuarioId { get; private set; }

        /// <summary>
        /// A byte, so company ids are limited to the range 0 to 255.
        /// </summary>
        public byte EmpresaId { get; private set; }

        public DateTime DataLancamento { get; private set; }

        public virtual Empresa Empresa { get; set; }

        public virtual Usuario Usuario { get; set; }

        public virtual ICollection<Financeiro> Financeiros { get; set; }

        public virtual ICollection<Venda> Vendas { get; set; }

        public virtual ICollection<FinanceiroValorAlteracao> FinanceiroValorAlteracoes { get; set; }

        public virtual ICollection<Comanda> Comandas { get; set; }

        public virtual ICollection<ComandaOperacao> ComandaOperacoes { get; set; }

        public virtual ICollection<CaixaAbertura> CaixaAberturas { get; set; }

        public virtual ICollection<FinanceiroValorFluxo> FinanceiroValorFluxos { get; set; }

        public virtual ICollection<Fiscal> Fiscais { get; set; }

        public virtual ICollection<FiscalEvento> FiscalEventos { get; set; }

        public virtual ICollection<FiscalInutilizacao> FiscalInutilizacoes { get; set; }

        public virtual ICollection<FinanceiroValorChequeTransferencia> FinanceiroValorChequeTransferencias { get; set; }

        public virtual ICollection<Compra> Compras { get; set; }

        public virtual ICollection<MovimentacaoEstoque> MovimentacoesEstoque { get; set; }

        public virtual ICollection<ImendesEnvio> ImendesEnvios { get; set; }

        public virtual ICollection<Inventario> Inventarios { get; set; }

        public virtual ICollection<Condicional> Condicionais { get; set; }

        public virtual ICollection<Orcamento> Orcamentos { get; set; }

        /// <summary>
        /// The only single reference among the related operations, so each posting links to at most
        /// one VendaEfetivacao from this side.
        /// </summary>
        public virtual VendaEfetivacao VendaEfetivacao { get; set; }

        public virtual ICollection<FinanceiroValorProrrogacao> FinanceiroValoresProrrogacoes { get; set; }

        public virtual ICollection<Balanco> Balancos { get; set; }

        public virtual ICollection<BalancoSecaoContagemOperacao> BalancoSecaoContagemOperacoes { get; set; }

        public virtual ICollection<OrdemServicoEvento> ServicosEventos { get; set; }

        public virtual ICollection<Producao> Producoes { get; set; }

        public virtual ICollection<Atendimento> Atendimentos { get; set; }

        public virtual ICollection<Cotacao> Cotacoes { get; set; }

        public virtual ICollection<ComandaEliminada> ComandasEliminadas { get; set; }

        public virtual ICollection<ProdutoEstoqueAlteracaoCusto> AlteracoesCustos { get; set; }

        public virtual ICollection<Desossa> Desossas { get; set; }

        public override bool EhValido()
        {
            // Adds no rules of its own. The result reflects only what has already been recorded in
            // the inherited ValidationResult.
            return ValidationResult.IsValid;
        }

        /// <summary>
        /// Accepts any date, past or future, with no validation.
        /// </summary>
        public void AlterarDataLancamento(DateTime dataLancamento)
        {
            DataLancamento = dataLancamento;
        }

        /// <summary>
        /// Replaces only the id. The Empresa navigation property is not updated by this method.
        /// </summary>
        public void TrocarEmpresaId(byte empresaId)
        {
            EmpresaId = empresaId;
        }

    }
}
