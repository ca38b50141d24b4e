/*
 * Reads and writes purchase records (Compra) and their items (CompraProduto) through a shared
 * DRAMERELContext. Entity reads go through EF Core with AsNoTracking, so the objects they return
 * are not tracked by the context. Listing, report and merge queries run as raw SQL through Dapper
 * on the context's Connection(). InserirCompra and EliminarCompra only stage Add/Remove on the
 * Compras set, and nothing here calls SaveChanges. The Unificar updates, by contrast, run on the
 * database as soon as they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.Autenticacao;
using Dapper;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Domain.ControleCompra.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Include.Core.Helper;
using Microsoft.EntityFrameworkCore;

namespace DRAMEREL.Infrastructure.Repositories.ControleCompra
{
    public class CompraRepository : ICompraRepository
    {
        /// <summary>
        /// Both the EF sets and the Dapper connection come from this single context.
        /// </summary>
        private DRAMERELContext _context;

        public CompraRepository(DRAMERELContext context)
        {
            _context = context;
        }

        #region Métodos Públicos

        public ICollection<CompraConsultaViewCommand> ConsultarCompras(CompraConsultaFiltroCommand filtro)
        {
            // A filter EmpresaId of 0 means "not set", so the company of the logged-in user in
            // LoginCache is used instead.
            var empresaId = filtro.EmpresaId > 0 ? filtro.EmpresaId : LoginCache.Empresa.Id;
            var dataNotaInicial = filtro.DataNotaInicial;
            // The final dates are always bound as parameters, but only the matching initial date
            // decides whether a range clause is added.
            var dataNotaFinal = filtro.DataNotaFinal.DataFinal();
            var dataEntregaInicial = filtro.DataEntregaInicial;
            var dataEntregaFinal = filtro.DataEntregaFinal.DataFinal();
            var fornecedorCnpj = filtro.FornecedorId;

            // Each fragment starts with " And" because the base query already has a Where on
            // EmpresaId. The first one can use plain assignment because where is still empty at
            // that point.
            var where = "";
            if (dataNotaInicial is not null)
                where = " And C.\"DataNota\" between @dataNotaInicial And @dataNotaFinal";

            if (dataEntregaInicial is not null)
                where += " And C.\"DataEntrega\" between @dataEntregaInicial And @dataEntregaFinal";

            // Despite the variable name, this holds the filter's FornecedorId. Both null and
            // Guid.Empty mean no supplier filter.
            if (fornecedorCnpj is not null && fornecedorCnpj != Guid.Empty)
                where += " And F.\"Id\" = @fornecedorId";

            // The derived table FN sums the FinanceiroValorFluxo values for each LancamentoId. It
            // is left-joined, so a purchase with no payments gets a null TotalPago. Only constant
            // SQL fragments are concatenated, and all filter values are passed as parameters.
            var sqlCommand =
                "Select C.\"Id\", C.\"LancamentoId\", C.\"ChaveAcesso\", C.\"NumeroNota\", C.\"DataNota\", C.\"DataEntrega\", " +
                    "P.\"Documento\" AS Cnpj, P.\"Nome\" AS \"Fornecedor\", C.\"TotalCompra\", FN.TotalPago " +
                    "From \"Compra\" AS C " +
                    "Inner Join \"Pessoa\" AS P On C.\"PessoaId\" = P.\"Id\" " +
                    "Inner Join \"Fornecedor\" AS F On P.\"Id\" = F.\"PessoaId\" " +
                    "Left Join (Select F.\"LancamentoId\", Sum(FVF.\"Valor\") AS TotalPago From \"Financeiro\" AS F " +
                    "Inner Join \"FinanceiroValor\" AS FV On F.\"Id\" = FV.\"FinanceiroId\" " +
                    "Inner Join \"FinanceiroValorFluxo\" AS FVF On FV.\"Id\" = FVF.\"FinanceiroValorId\" " +
                    "Group By F.\"LancamentoId\") AS FN On C.\"LancamentoId\" = FN.\"LancamentoId\" " +
                    "Where C.\"EmpresaId\" = @empresaId " + where + " " +
                    "Order By C.\"DataNota\"";

            return _context.Connection().Query<CompraConsultaViewCommand>(sqlCommand,
                new
                {
                    empresaId,
                    fornecedorId = fornecedorCnpj,
                    dataNotaInicial,
                    dataNotaFinal,
                    dataEntregaInicial,
                    dataEntregaFinal
                }).ToList();
        }

        public void EliminarCompra(Compra compra)
        {
            _context.Compras.Remove(compra);
        }

        public void InserirCompra(Compra compra)
        {
            _context.Compras.Add(compra);
        }

        public bool ObterSeCompraExistePorChaveAcesso(string chaveAcesso)
        {
            // Any() turns this into an existence check, so no rows are loaded just to test whether
            // an access key is already registered.
            return _context.Compras.AsNoTracking().Where(x => x.ChaveAcesso == chaveAcesso).Any();
        }

        /// <summary>
        /// Both period bounds are inclusive and compare against DataEntrega, not DataNota. The
        /// supplier with its city and each item with its product are loaded eagerly.
        /// </summary>
        public ICollection<Compra> RecuperarPorEmpresaEPeriodo(byte empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            return _context.Compras
                .AsNoTracking()
                .Include(x => x.Pessoa).ThenInclude(x => x.Cidade)
                .Include(x => x.CompraProdutos).ThenInclude(x => x.Produto)
                .Where(x => x.EmpresaId == empresaId && x.DataEntrega >= dataInicial && x.DataEntrega <= dataFinal)
                .ToList();
        }

        /// <summary>
        /// Returns null when the id is not found. Only the items are included; the supplier person
        /// is not loaded.
        /// </summary>
        public Compra RecuperarPorId(Guid id)
        {
            return _context.Compras
                .AsNoTracking()
                .Include(x => x.CompraProdutos)
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public decimal RecuperarPrecoUltimaCompra(Guid produtoId, byte empresaId)
        {
            // "Last" means the latest Lancamento.DataLancamento, and the company filter is on the
            // Lancamento rather than on the Compra.
            var sqlCommand = "SELECT CP.\"Preco\" FROM \"Compra\" AS C Inner Join \"Lancamento\" AS L On C.\"LancamentoId\" = L.\"Id\" Inner Join \"CompraProduto\" AS CP On C.\"Id\" = CP.\"CompraId\" Where CP.\"ProdutoId\" = @produtoId And L.\"EmpresaId\" = @empresaId Order By L.\"DataLancamento\" DESC LIMIT 1";

            // When the product has never been bought, FirstOrDefault yields 0m.
            return _context.Connection().Query<decimal>(sqlCommand, new { produtoId, empresaId }).FirstOrDefault();
        }

        public List<ProdutoVisualizaViewCommand> RecuperarProdutosDaCompra(Guid compraId)
        {
            // Quantities are converted to sale units. For example, Quantidade 2 with FracaoVenda
            // 12 gives 24, and TotalProduto 48 over that gives a unit price of 2. Both values are
            // rounded to 3 places.
            return _context.CompraProdutos.AsNoTracking().Include(x => x.Produto).Where(x => x.CompraId == compraId).Select(x => new ProdutoVisualizaViewCommand(x.ProdutoId, x.Produto.CodigoBarra, x.Produto.NomeProduto, Math.Round(x.Quantidade * x.FracaoVenda, 3), Math.Round(x.TotalProduto / (x.Quantidade * x.FracaoVenda), 3), null, null, "", 1, x.PrecoCustoMedio)).ToList();
        }

        public decimal SomarComprasItemAPartirDeUmaData(byte empresaId, Guid produtoId, DateTime dataInventario)
        {
            // Sums the sale-unit quantities of items delivered on or after the inventory date,
            // inclusive.
            return _context.CompraProdutos.AsNoTracking().Include(x => x.Compra).Where(x => x.Compra.EmpresaId == empresaId && x.ProdutoId == produtoId && x.Compra.DataEntrega >= dataInventario).Sum(x => Math.Round(x.Quantidade * x.FracaoVenda, 3));
        }

        public CompraProduto UltimoCompraProdutoAteDataPorProdutoId(byte empresaId, Guid id, DateTime dataInventario)
        {
            // Returns the item from the most recent delivery on or before the date, or null if
            // there is none.
            return _context.CompraProdutos.AsNoTracking().Include(x => x.Compra).Where(x => x.Compra.EmpresaId == empresaId && x.Compra.DataEntrega <= dataInventario && x.ProdutoId == id).OrderByDescending(x => x.Compra.DataEntrega).FirstOrDefault();
        }

        public void UnificarPessoa(Guid corretoPessoaId, Guid eliminarPessoaId)
        {
            // Moves every purchase of the person being eliminated to the correct person in a
            // single statement, bypassing the EF change tracker.
            var sqlCommand = "Update \"Compra\" SET \"PessoaId\" = @corretoPessoaId Where \"PessoaId\" = @eliminarPessoaId";

            _context.Connection().Execute(sqlCommand, new { corretoPessoaId, eliminarPessoaId });
        }

        public void UnificarProduto(Guid produtoIdCorreto, Guid produtoIdEliminar)
        {
            // Likewise repoints every purchase item from the eliminated product to the correct
            // one, across all companies.
            var sqlCommand = "Update \"CompraProduto\" Set \"ProdutoId\" = @produtoIdCorreto Where \"ProdutoId\" = @produtoIdEliminar";

            _context.Connection().Execute(sqlCommand, new { produtoIdCorreto, produtoIdEliminar });
        }

        public List<CompraItemVinculadoCommand> CompraItemVinculado(CompraItemVinculadoFiltroCommand filtro)
        {
            // Here the fragment starts with the Where keyword itself, unlike in ConsultarCompras.
            var where = "Where C.\"EmpresaId\" = @empresaId";

            if (filtro.DataNotaInicial is not null)
                where += " And C.\"DataNota\" between @dataNotaInicial And @dataNotaFinal";

            if (filtro.DataEntregaInicial is not null)
                where += " And C.\"DataEntrega\" between @dataEntregaInicial And @dataEntregaFinal";

            // Only null disables the supplier filter here; Guid.Empty is not treated as empty.
            if (filtro.FornecedorId is not null)
                where += " And F.\"Id\" = @fornecedorId";

            // PrecoUnitario adds ICMS-ST and IPI to the item total, then divides by Quantidade and
            // FracaoVenda. For example, (100 + 10 + 10) / 2 / 6 = 10, rounded to 4 places. CPFC is
            // left-joined, so without a supplier code FracaoVenda is null and both derived values
            // come out null. Stock and average cost are taken from the Lancamento's company.
            var sqlCommand =
                "Select CP.\"CompraId\", CP.\"ProdutoId\", L.\"DataLancamento\", C.\"DataNota\", C.\"DataEntrega\", C.\"ChaveAcesso\", C.\"NumeroNota\", PF.\"Nome\" As Fornecedor, CPFC.\"CodigoProdutoFornecedor\", P.\"NomeProduto\", CP.\"Quantidade\" As QuantidadeNota, CP.\"Unidade\" AS UnidadeNota, CPFC.\"FracaoVenda\", P.\"UnidadeId\" AS UnidadeEntrada, Round(CP.\"Quantidade\" * CPFC.\"FracaoVenda\", 3) AS QuantidadeEntrada, " +
                    "Round((CP.\"TotalProduto\" + CP.\"TotalIcmsSt\" + CP.\"TotalIpi\") / CP.\"Quantidade\" / CPFC.\"FracaoVenda\", 4) AS PrecoUnitario, CP.\"TotalProduto\", PE.\"Estoque\" As EstoqueAtual, PE.\"PrecoCusto\" AS CustoMedio " +
                    "From \"Produto\" AS P Inner Join \"CompraProduto\" AS CP On P.\"Id\" = CP.\"ProdutoId\" Inner Join \"Compra\" AS C On CP.\"CompraId\" = C.\"Id\" Inner Join \"Pessoa\" AS PF On C.\"PessoaId\" = PF.\"Id\" Inner Join \"Fornecedor\" AS F On PF.\"Id\" = F.\"PessoaId\" Left Join \"CompraProdutoFornecedorCodigo\" AS CPFC ON CPFC.\"ProdutoId\" = P.\"Id\" And CPFC.\"FornecedorId\" = F.\"Id\" Inner Join \"Lancamento\" AS L On C.\"LancamentoId\" = L.\"Id\" " +
                    "Inner Join \"ProdutosEstoques\" AS PE On P.\"Id\" = PE.\"ProdutoId\" And L.\"EmpresaId\" = PE.\"EmpresaId\" " +
                    "" + where + " Order By C.\"DataNota\"";

            // The filter object itself supplies the parameters, so its property names must match
            // the @ placeholders.
            return _context.Connection().Query<CompraItemVinculadoCommand>(sqlCommand, filtro).ToList();
        }

        #endregion
    }
}
