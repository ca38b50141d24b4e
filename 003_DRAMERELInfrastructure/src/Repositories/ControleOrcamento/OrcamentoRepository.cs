/*
 * Persists budgets (Orcamento) and their items through the shared DRAMERELContext, using Entity
 * Framework change tracking for writes and entity loads and Dapper over the context connection for
 * the filtered listing and product reports. None of the write methods calls SaveChanges; they only
 * mark entities as added, modified or deleted, so the changes reach the database when the caller
 * saves the context. Read methods use AsNoTracking, so an entity loaded here and then edited must
 * be passed to Atualizar to be written back.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands;
using DRAMEREL.Domain.ControleOrcamento.Entities;
using DRAMEREL.Domain.ControleOrcamento.Repositories;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.ControleOrcamento
{
    public class OrcamentoRepository : IOrcamentoRepository
    {
        /// <summary>
        /// Shared with every method; all reads and pending writes go through this one context
        /// instance.
        /// </summary>
        private DRAMERELContext _context;
        public OrcamentoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Marks the whole entity as Modified, so on save every column is updated, not only the
        /// changed ones; this is how untracked entities from RecuperarPorId get written back.
        /// </summary>
        public void Atualizar(Domain.ControleOrcamento.Entities.Orcamento orcamento)
        {
            _context.Entry(orcamento).State = EntityState.Modified;
        }

        public List<OrcamentoConsultaCommand> Consulta(OrcamentoFiltroCommand filtro)
        {
            string where = "";

            // The date clause is added only when DataInicial has a value, and it binds both
            // DataInicial and DataFinal as the range bounds.
            if (filtro.DataInicial.HasValue)
                where = "WHERE L.\"DataLancamento\" BETWEEN @dataInicial And @dataFinal";
            if (filtro.ClienteId.HasValue)
                where += (where == "" ? "WHERE " : " AND ") + "O.\"ClienteId\" = @clienteId";
            if (filtro.FuncionarioId.HasValue)
                where += (where == "" ? "WHERE " : " AND ") + "O.\"FuncionarioId\" = @funcionarioId";


            // Passed as a parameter so the CASE can blank NomeCliente for budgets whose ClienteId
            // is Guid.Empty.
            Guid guidEmpty = Guid.Empty;
            // All joins are inner joins, so a budget appears only if its Lancamento, Cliente,
            // Funcionario and both Pessoa rows exist; rows come back ordered by launch date.
            return _context.Connection().Query<OrcamentoConsultaCommand>(
                "SELECT O.\"Id\" AS OrcamentoId, L.\"DataLancamento\", O.\"ClienteId\", CASE WHEN O.\"ClienteId\" = @guidEmpty THEN '' ELSE CP.\"Nome\" END AS NomeCliente, O.\"FuncionarioId\", FP.\"Nome\" AS NomeFuncionario, " +
                "O.\"TotalProduto\" AS TotalBruto, O.\"TotalDesconto\", O.\"TotalAcrescimo\", O.\"TotalLiquido\" " +
                "FROM \"Orcamento\" AS O " +
                "Inner Join \"Lancamento\" AS L On O.\"LancamentoId\" = L.\"Id\" " +
                "Inner Join \"Cliente\" AS C On O.\"ClienteId\" = C.\"Id\" " +
                "Inner Join \"Pessoa\" AS CP On C.\"PessoaId\" = CP.\"Id\" " +
                "Inner Join \"Funcionario\" AS F On O.\"FuncionarioId\" = F.\"Id\" " +
                "Inner Join \"Pessoa\" AS FP On F.\"PessoaId\" = FP.\"Id\" " +
                $"{where} " +
                "ORDER BY L.\"DataLancamento\""
                , new
                {
                    dataInicial = filtro.DataInicial,
                    dataFinal = filtro.DataFinal,
                    clienteId = filtro.ClienteId,
                    funcionarioId = filtro.FuncionarioId,
                    guidEmpty,
                }).ToList();
        }

        public void EliminarItem(OrcamentoItem item)
        {
            _context.OrcamentosItens.Remove(item);
        }

        /// <summary>
        /// Does nothing when no budget has this id. The entity is loaded untracked and Remove then
        /// attaches it and marks it Deleted.
        /// </summary>
        public void EliminarPorId(Guid id)
        {
            var orcamento =
                _context.Orcamentos
                .AsNoTracking()
                .Where(x => x.Id == id)
                .FirstOrDefault();

            if (orcamento == null)
                return;

            _context.Orcamentos.Remove(orcamento);
        }

        /// <summary>
        /// Returns one fiscal line per group of items sharing product, unit price and NumeroOrdem;
        /// since NumeroOrdem is grouped, items at different positions stay separate. Preco adds
        /// each unit's share of the surcharge: Preco 10, TotalAcrescimo 4, Quantidade 2 gives 12.
        /// The stock and tax data come from the ProdutosEstoques row of the logged-in company
        /// (LoginCache.Empresa.Id), so products without such a row are left out. The zero and
        /// empty-string constant columns fill fields this query does not compute.
        /// </summary>
        public List<FiscalProdutoViewCommand> FiscalProdutosPorOrcamentoId(Guid orcamentoId)
        {
            return _context.Connection().Query<FiscalProdutoViewCommand>(
                "Select VP.\"ProdutoId\", P.\"CodigoBarra\", P.\"Sku\", P.\"NomeProduto\" AS Descricao, P.\"Origem\" AS OrigemMercadoria, PE.\"Tributo\", P.\"Ncm\", " +
                "'' AS \"CodigoAnp\", '' AS DescricaoAnp, P.\"Cest\", P.\"UnidadeId\" AS Unidade, Sum(VP.\"Quantidade\") AS Quantidade, (VP.\"Preco\" + (VP.\"TotalAcrescimo\" / VP.\"Quantidade\")) As Preco, " +
                "Sum(VP.\"TotalBruto\" + VP.\"TotalAcrescimo\") AS TotalBruto, Sum(VP.\"TotalDesconto\") AS Desconto, 0 AS Outros, PE.\"ReducaoIcms\" AS ReducaoBaseCalculoIcms, " +
                "PE.\"AliquotaIcms\" AS AliquotaIcmsIss, 0 As AliquotaIpi, P.\"PisCofinsCstVenda\" AS CstPisCofins, 0 As TributosFederal, 0 AS TributosEstadual, 0 As TributoMunicipal, PE.\"IvaST\" From \"OrcamentoItem\" As VP " +
                "Inner Join \"Produto\" AS P On VP.\"ProdutoId\" = P.\"Id\" " +
                "Inner Join \"ProdutosEstoques\" AS PE On P.\"Id\" = PE.\"ProdutoId\" And PE.\"EmpresaId\" = @empresaId Where VP.\"OrcamentoId\" = @orcamentoId " +
                "Group By VP.\"ProdutoId\", P.\"CodigoBarra\", P.\"Sku\", P.\"NomeProduto\", P.\"Origem\", P.\"Ncm\", P.\"CodigoAnp\", P.\"Cest\", P.\"UnidadeId\", (VP.\"Preco\" + (VP.\"TotalAcrescimo\" / VP.\"Quantidade\")), PE.\"ReducaoIcms\", PE.\"AliquotaIcms\", PE.\"Tributo\", P.\"PisCofinsCstVenda\", VP.\"NumeroOrdem\", PE.\"IvaST\" Order By VP.\"NumeroOrdem\""
                , new
                {
                    orcamentoId = orcamentoId,
                    empresaId = LoginCache.Empresa.Id
                }).ToList();
        }

        public void Inserir(Domain.ControleOrcamento.Entities.Orcamento orcamento)
        {
            _context.Orcamentos.Add(orcamento);
        }

        public void InserirItem(OrcamentoItem item)
        {
            _context.OrcamentosItens.Add(item);
        }

        /// <summary>
        /// Items come back untracked; passing one to EliminarItem attaches it for deletion.
        /// </summary>
        public List<OrcamentoItem> RecuperarOrcamentotItensPorOrcamentoId(Guid orcamentoId)
        {
            return _context.OrcamentosItens
                .AsNoTracking()
                .Where(x => x.OrcamentoId == orcamentoId).ToList();
        }

        /// <summary>
        /// Loads the budget with its Lancamento, client with Pessoa, and items with Produto;
        /// returns null when the id is not found.
        /// </summary>
        public Orcamento RecuperarPorId(Guid id)
        {
            return _context.Orcamentos
                .AsNoTracking()
                .Include(x => x.Lancamento)
                .Include(x => x.Cliente).ThenInclude(x => x.Pessoa)
                .Include(x => x.Itens).ThenInclude(x => x.Produto)
                .Where(x => x.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Unlike FiscalProdutosPorOrcamentoId, the stock join uses the company stored on the
        /// budget's Lancamento, not the logged-in company; items are listed one row each in
        /// NumeroOrdem order, with DataAbastecimento and NomeFuncionario always null.
        /// </summary>
        public List<ProdutoVisualizaViewCommand> RecuperarProdutosPorOrcamentoId(Guid orcamentoId)
        {
            string sql = "Select P.\"Id\" as \"ProdutoId\", P.\"CodigoBarra\", P.\"NomeProduto\", OI.\"Quantidade\", OI.\"Preco\" AS \"Preco\", null AS \"DataAbastecimento\", null as \"NomeFuncionario\" from \"OrcamentoItem\" As OI INNER JOIN \"Orcamento\" AS O On OI.\"OrcamentoId\" = O.\"Id\" INNER JOIN \"Lancamento\" AS L On O.\"LancamentoId\" = L.\"Id\" INNER JOIN \"Produto\" As P on P.\"Id\" = OI.\"ProdutoId\" inner join \"ProdutosEstoques\" as PE on (PE.\"ProdutoId\" = P.\"Id\" And PE.\"EmpresaId\" = L.\"EmpresaId\") where OI.\"OrcamentoId\"=@orcamentoId Order By OI.\"NumeroOrdem\"";
            return _context.Connection().Query<ProdutoVisualizaViewCommand>(sql, new
            {
                orcamentoId = orcamentoId
            }).ToList();
        }
    }
}
