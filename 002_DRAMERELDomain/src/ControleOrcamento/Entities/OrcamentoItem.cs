/*
 * One line of a budget: product, quantity, unit price, the four totals and a note, tied to its
 * parent by OrcamentoId. All values are set once by the constructor and only read afterwards.
 */
using System;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.ControleOrcamento.Entities
{
    public class OrcamentoItem
    {
        /// <summary>
        /// Protected parameterless constructor for subclasses or reflection-based materialisation.
        /// It sets nothing.
        /// </summary>
        protected OrcamentoItem() : base()
        {
        }

        /// <summary>
        /// Takes the totals as given rather than deriving them from quantidade and preco, so
        /// callers must pass consistent values.
        /// </summary>
        public OrcamentoItem(Guid id, Guid orcamentoId, Guid produtoId, decimal quantidade, decimal preco,
                             decimal totalBruto, decimal totalDesconto, decimal totalAcrescimo, decimal totalLiquido,
                             int numeroOrdem, string observacao)
        {
            Id = id;
            OrcamentoId = orcamentoId;
            ProdutoId = produtoId;
            Quantidade = quantidade;
            Preco = preco;
            TotalBruto = totalBruto;
            TotalDesconto = totalDesconto;
            TotalAcrescimo = totalAcrescimo;
            TotalLiquido = totalLiquido;
            NumeroOrdem = numeroOrdem;
            Observacao = observacao;
        }

        public Guid    Id           { get; private set; }
        public Guid    OrcamentoId  { get; private set; }
        public Guid    ProdutoId    { get; private set; }
        public decimal Quantidade   { get; private set; }
        public decimal Preco        { get; private set; }
        public decimal TotalBruto   { get; private set; }
        public decimal TotalDesconto { get; private set; }
        public decimal TotalAcrescimo { get; private set; }
        public decimal TotalLiquido { get; private set; }
        /// <summary>
        /// Zero-based position of the line within its budget, assigned from list order by
        /// OrcamentoCommandHandler.
        /// </summary>
        public int     NumeroOrdem  { get; private set; }
        public string  Observacao   { get; private set; }

        /// <summary>
        /// Virtual navigation properties for the product and the parent budget, beside their Guid
        /// keys.
        /// </summary>
        public virtual Produto      Produto      { get; set; }
        public virtual Orcamento    Orcamento    { get; set; }
    }
}
