/*
 * Holds the stored shape of a purchase, in three parts: a header with note identification, the
 * supplier person, totals and flags; item lines with quantities, prices and per-tax base,
 * reduction, rate and amount; and a mapping from a supplier's own product code to a product. Every
 * scalar property has a private setter and is set only by its public constructor. Afterwards, only
 * CompraProdutoFornecedorCodigo offers methods that change values. The protected parameterless
 * constructors leave every value at its default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleCompra.Enums;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;

namespace DRAMEREL.Domain.ControleCompra.Entities
{
    /// <summary>
    /// Header of a purchase note. It is linked to its Lancamento, Pessoa and Empresa, and owns its
    /// CompraProdutos lines.
    /// </summary>
    public class Compra : Entity
    {
        protected Compra()
        {
        }

        /// <summary>
        /// Copies every argument to its property unchanged and never checks that the totals add up.
        /// It starts CompraProdutos as an empty list so lines can be added at once. The
        /// parameterless constructor does not do this, so the collection stays null there until it
        /// is assigned.
        /// </summary>
        public Compra
        (
            Guid id, Guid lancamentoId,
            DateTime dataNota, DateTime dataEntrega,
            string numeroNota, string serie,
            string chaveAcesso, Guid pessoaId,
            decimal totalProduto, decimal desconto, decimal totalIcms,
            decimal totalIpi, decimal totalSt, decimal totalPis,
            decimal totalCofins, decimal totalFrete, bool freteIncluso,
            decimal totalOutros, decimal totalFcpSt, decimal totalCompra, decimal totalPago,
            bool atualizaEstoque, byte empresaId, EOpcaoAtualizarCusto atualizarCusto
        )
        {
            // Id is not declared in this class, so it comes from the Entity base.
            Id = id;
            LancamentoId = lancamentoId;
            DataNota = dataNota;
            DataEntrega = dataEntrega;
            NumeroNota = numeroNota;
            Serie = serie;
            ChaveAcesso = chaveAcesso;
            PessoaId = pessoaId;
            TotalProduto = totalProduto;
            Desconto = desconto;
            TotalIcms = totalIcms;
            TotalIpi = totalIpi;
            TotalSt = totalSt;
            TotalPis = totalPis;
            TotalCofins = totalCofins;
            TotalFrete = totalFrete;
            FreteIncluso = freteIncluso;
            TotalOutros = totalOutros;
            TotalFcpSt = totalFcpSt;
            TotalCompra = totalCompra;
            TotalPago = totalPago;
            AtualizaEstoque = atualizaEstoque;
            EmpresaId = empresaId;
            AtualizarCusto = atualizarCusto;
            CompraProdutos = new List<CompraProduto>();
        }


        public Guid LancamentoId { get; private set; }
        public DateTime DataNota { get; private set; }
        public DateTime DataEntrega { get; private set; }
        public string NumeroNota { get; private set; }
        public string Serie { get; private set; }
        public string ChaveAcesso { get; private set; }
        public Guid PessoaId { get; private set; }
        public decimal TotalProduto { get; private set; }
        public decimal Desconto { get; private set; }
        public decimal TotalIcms { get; private set; }
        public decimal TotalIpi { get; private set; }
        public decimal TotalSt { get; private set; }
        public decimal TotalPis { get; private set; }
        public decimal TotalCofins { get; private set; }
        public decimal TotalFrete { get; private set; }
        public bool FreteIncluso { get; private set; }
        public decimal TotalOutros { get; private set; }
        public decimal TotalFcpSt { get; private set; }
        public decimal TotalCompra { get; private set; }
        public decimal TotalPago { get; private set; }
        public bool AtualizaEstoque { get; private set; }
        public byte EmpresaId { get; private set; }
        public EOpcaoAtualizarCusto AtualizarCusto { get; private set; }

        /// <summary>
        /// Only the navigation properties have public setters. Assigning Lancamento or Pessoa
        /// leaves LancamentoId or PessoaId unchanged, since those are separate auto-properties.
        /// </summary>
        public virtual Lancamento Lancamento { get; set; }
        public virtual Pessoa Pessoa { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<CompraProduto> CompraProdutos { get; set; }
    }

    /// <summary>
    /// One line of a purchase. Quantidade, Preco and Unidade sit beside QuantidadeComercial,
    /// PrecoComercial and UnidadeComercial. Both sets are stored exactly as passed, and none is
    /// derived from another or from FracaoVenda.
    /// </summary>
    public class CompraProduto : Entity
    {
        protected CompraProduto()
        {
        }

        /// <summary>
        /// The parameter order differs from the property order, so callers must match arguments by
        /// position with care. No total is computed from quantity, price or rate, and every amount
        /// is kept exactly as given.
        /// </summary>
        public CompraProduto
        (
            Guid id,
            Guid compraId, Guid produtoId,
            Guid fiscalNaturezaId, decimal quantidade,
            decimal preco, decimal totalProduto,
            decimal totalDesconto, decimal totalOutros,
            decimal totalFrete, decimal baseIcms,
            decimal reducaoIcms, decimal aliquotaIcms,
            decimal totalIcms, string cstIpi,
            decimal baseIpi, decimal aliquotaIpi,
            decimal totalIpi, decimal mvaSt,
            decimal baseIcmsSt, decimal reducaoIcmsSt,
            decimal aliquotaIcmsSt, decimal totalIcmsSt,
            string cstPisCofins, decimal basePisCofins,
            decimal aliquotaPis, decimal totalPis,
            decimal aliquotaCofins, decimal totalCofins,
            string unidade, string cfop,
            string cstIcms, decimal fracaoVenda,
            decimal precoCustoMedio, decimal totalFcpSt,
            decimal quantidadeComercial, decimal precoComercial, string unidadeComercial
        )
        {
            Id = id;
            CompraId = compraId;
            ProdutoId = produtoId;
            FiscalNaturezaId = fiscalNaturezaId;
            Quantidade = quantidade;
            Preco = preco;
            TotalProduto = totalProduto;
            TotalDesconto = totalDesconto;
            TotalOutros = totalOutros;
            TotalFrete = totalFrete;
            BaseIcms = baseIcms;
            ReducaoIcms = reducaoIcms;
            AliquotaIcms = aliquotaIcms;
            TotalIcms = totalIcms;
            CstIpi = cstIpi;
            BaseIpi = baseIpi;
            AliquotaIpi = aliquotaIpi;
            TotalIpi = totalIpi;
            MvaSt = mvaSt;
            BaseIcmsSt = baseIcmsSt;
            ReducaoIcmsSt = reducaoIcmsSt;
            AliquotaIcmsSt = aliquotaIcmsSt;
            TotalIcmsSt = totalIcmsSt;
            CstPisCofins = cstPisCofins;
            BasePisCofins = basePisCofins;
            AliquotaPis = aliquotaPis;
            TotalPis = totalPis;
            AliquotaCofins = aliquotaCofins;
            TotalCofins = totalCofins;
            Unidade = unidade;
            Cfop = cfop;
            CstIcms = cstIcms;
            // FracaoVenda is kept per line here and also per supplier code in
            // CompraProdutoFornecedorCodigo. Nothing in this class copies one into the other.
            FracaoVenda = fracaoVenda;
            PrecoCustoMedio = precoCustoMedio;
            TotalFcpSt = totalFcpSt;
            QuantidadeComercial = quantidadeComercial;
            PrecoComercial = precoComercial;
            UnidadeComercial = unidadeComercial;
        }

        public Guid CompraId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public Guid FiscalNaturezaId { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal QuantidadeComercial { get; private set; }
        public decimal Preco { get; private set; }
        public decimal PrecoComercial { get; private set; }
        public decimal TotalProduto { get; private set; }
        public decimal TotalDesconto { get; private set; }
        public decimal TotalOutros { get; private set; }
        public decimal TotalFrete { get; private set; }
        public decimal BaseIcms { get; private set; }
        public decimal ReducaoIcms { get; private set; }
        public decimal AliquotaIcms { get; private set; }
        public decimal TotalIcms { get; private set; }
        public decimal TotalFcpSt { get; private set; }
        public string CstIpi { get; private set; }
        public decimal BaseIpi { get; private set; }
        public decimal AliquotaIpi { get; private set; }
        public decimal TotalIpi { get; private set; }
        public decimal MvaSt { get; private set; }
        public decimal BaseIcmsSt { get; private set; }
        public decimal ReducaoIcmsSt { get; private set; }
        public decimal AliquotaIcmsSt { get; private set; }
        public decimal TotalIcmsSt { get; private set; }
        public string CstPisCofins { get; private set; }
        public decimal BasePisCofins { get; private set; }
        public decimal AliquotaPis { get; private set; }
        public decimal TotalPis { get; private set; }
        public decimal AliquotaCofins { get; private set; }
        public decimal TotalCofins { get; private set; }
        public string Unidade { get; private set; }
        public string UnidadeComercial { get; private set; }
        public string Cfop { get; private set; }
        public string CstIcms { get; private set; }
        public decimal FracaoVenda { get; private set; }
        public decimal PrecoCustoMedio { get; private set; }

        /// <summary>
        /// CompraId is set by the constructor, but the Compra navigation stays null until assigned.
        /// Adding this line to Compra.CompraProdutos sets neither of them.
        /// </summary>
        public virtual Compra Compra { get; set; }
        public virtual Produto Produto { get; set; }
        public virtual FiscalNatureza FiscalNatureza { get; set; }
    }

    /// <summary>
    /// Maps a supplier's product code to a product and keeps a FracaoVenda for that mapping.
    /// Nothing here stops two entries from sharing the same supplier and code.
    /// </summary>
    public class CompraProdutoFornecedorCodigo : Entity
    {
        protected CompraProdutoFornecedorCodigo()
        {
        }

        /// <summary>
        /// Takes the code before the product id, although it assigns ProdutoId first. The order of
        /// assignment has no effect, because each value goes to its own property.
        /// </summary>
        public CompraProdutoFornecedorCodigo(Guid id, string codigoProdutoFornecedor, Guid produtoId, Guid fornecedorId, decimal fracaoVenda)
        {
            Id = id;
            ProdutoId = produtoId;
            CodigoProdutoFornecedor = codigoProdutoFornecedor;
            FornecedorId = fornecedorId;
            FracaoVenda = fracaoVenda;
        }

        public string CodigoProdutoFornecedor { get; private set; }
        public Guid ProdutoId { get; private set; }
        public Guid FornecedorId { get; private set; }
        public decimal FracaoVenda { get; private set; }

        public virtual Produto Produto { get; set; }
        public virtual Fornecedor Fornecedor { get; set; }

        /// <summary>
        /// CodigoProdutoFornecedor and FornecedorId stay as constructed. The new fraction is stored
        /// without any check, so zero or negative values are kept.
        /// </summary>
        public void AlterarFracaoVenda(decimal fracaoVenda)
        {
            FracaoVenda = fracaoVenda;
        }
        /// <summary>
        /// Points the code at another product. The Produto navigation is not changed along with
        /// ProdutoId.
        /// </summary>
        public void AlterarProdutoId(Guid produtoId)
        {
            ProdutoId = produtoId;
        }
    }
}
