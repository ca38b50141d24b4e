/*
 * Holds the product data passed to a scale integration: ids, barcode, scale product code, name,
 * integration kind, shelf days, price, and nutritional and extra codes. It is a plain class, not a
 * Command, and its values are fixed at construction.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoBalancaCommand
    {
        /// <summary>
        /// The parameter order differs from the property order. Because codigoNutricional and
        /// codigoExtra are adjacent ints, swapping them still compiles.
        /// </summary>
        public ProdutoBalancaCommand(Guid produtoId, Guid produtoGrupoId, string codigoBarra, int codigoProdutoBalanca, string nomeProduto,
            EProdutoBalancaIntegracao integracao, int diasVencimento, decimal precoVenda, int codigoNutricional, int codigoExtra)
        {
            ProdutoId = produtoId;
            ProdutoGrupoId = produtoGrupoId;
            CodigoBarra = codigoBarra;
            CodigoProdutoBalanca = codigoProdutoBalanca;
            NomeProduto = nomeProduto;
            Integracao = integracao;
            DiasVencimento = diasVencimento;
            PrecoVenda = precoVenda;
            CodigoNutricional = codigoNutricional;
            CodigoExtra = codigoExtra;
        }

        public Guid ProdutoId { get; private set; }
        public int CodigoProdutoBalanca { get; private set; }
        public Guid ProdutoGrupoId { get; private set; }
        public string CodigoBarra { get; private set; }
        public string NomeProduto { get; private set; }
        public EProdutoBalancaIntegracao Integracao { get; private set; }
        public int DiasVencimento { get; private set; }
        public decimal PrecoVenda { get; private set; }
        public int CodigoNutricional { get; private set; }
        public int CodigoExtra { get; private set; }
    }
}
