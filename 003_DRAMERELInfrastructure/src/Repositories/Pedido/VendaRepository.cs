/*
 * Loads and changes sales data in a PostgreSQL database through a single DRAMERELContext. Entity
 * Framework Core handles single entities, their navigations and simple sums, while Dapper runs
 * hand-written SQL on the context's connection for fiscal item lists, cash-session summaries,
 * profitability, customer-loyalty and sales reports. Many queries reach a sale through
 * CaixaFinanceiro, then Financeiro, then VendaEfetivacao (matched on LancamentoId), then Venda, so
 * they see only sales that have a confirmation row. Other queries join the sale's own LancamentoId
 * and also include sales still pending. UnificarProduto and UnificarCliente run their UPDATE at
 * once through the connection instead of waiting for the caller to save the context.
 */
using Dapper;
using Include.Core.Helper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.ControleCondicional.Entities;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DRAMEREL.Domain.Pedido.Commands.AnaliseFidelidadeClienteCommands;
using DRAMEREL.Domain.Pedido.Commands.RelatorioCommands;
using System.Data;
using DRAMEREL.Domain.Pedido.Enums;

namespace DRAMEREL.Infrastructure.Repositories.Pedido
{
    /// <summary>
    /// Repository for sales and their items, notes, marketplace data, confirmations and item slips.
    /// Entity Framework Core is used for single entities and simple sums, and Dapper runs
    /// hand-written PostgreSQL for reports. Add, Remove and Entry calls only stage changes on the
    /// shared DRAMERELContext, so nothing is written until the caller saves that context.
    /// </summary>
    public class VendaRepository : IVendaRepository
    {
        /// <summary>
        /// Context supplied by the caller. Every method reads through it or stages changes on it,
        /// so the caller controls when staged sales, items, notes and slips are written, together
        /// with whatever else it staged on the same context.
        /// </summary>
        private DRAMERELContext _context;
        public VendaRepository(DRAMERELContext context)
        {
            _context = context;
        }

        #region Command
        /// <summary>
        /// Loads one sale with its marketplace data, note, launch entry with consignments,
        /// confirmation and vehicle, or null when no sale has this id. The graph is read without
        /// tracking, so edits to it are written only after Atualizar or a similar method attaches
        /// it.
        /// </summary>
        public Venda BuscarPorId(Guid id)
        {
            return _context
                .Vendas
                    .AsNoTracking()
                    .Include(x => x.VendaMarketPlace)
                    .Include(x => x.VendaObservacao)
                    .Include(x => x.Lancamento)
                        .ThenInclude(x => x.Condicionais)
                    .Include(x => x.Efetivacao)
                    .Include(x => x.Veiculo)
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public void Efetivar(Venda venda)
        {
        }

        /// <summary>
        /// Setting the state through Entry attaches a detached sale, so an instance that came from
        /// BuscarPorId without tracking can be passed straight in.
        /// </summary>
        public void Eliminar(Venda venda)
        {
            // Only the sale is marked: its loaded lancamento and consignment may already be tracked
            // by a nested command of the same call; the database cascades to the sale's own rows.
            _context.Entry(venda).State = EntityState.Deleted;
        }

        public void Estornar(Venda venda)
        {
        }

        /// <summary>
        /// Add marks the sale and any new entities reachable from it as Added, so items built into
        /// the sale's graph are inserted with it when the context is saved.
        /// </summary>
        public void Inserir(Venda venda)
        {
            _context.Vendas.Add(venda);
        }

        /// <summary>
        /// Builds the item lines of a fiscal document for one or more sales, taking tax data from
        /// the ProdutosEstoques row of the logged-in company (LoginCache.Empresa.Id). Model "55"
        /// gives grouped rows, either with the item note appended to the product name or without
        /// it. Any other model gives one row per VendaItem. Preco spreads the item's surcharge over
        /// its units: Preco 10, TotalAcrescimo 3 and Quantidade 2 give 11.5.
        /// </summary>
        public List<FiscalProdutoViewCommand> ItensVendaEmissaoNotaPorIds(List<Guid> vendaIds, string modelo, bool nomeProdutoObservacao)
        {
            StringBuilder vendaIdText = new StringBuilder();
            
            // These two fragments reach only the "55" query without notes. The other two queries
            // write their Ordem grouping and sort directly into the SQL.
            string andOrdenacao = ", VP.\"Ordem\"";
            string orderBy = " ORDER BY VP.\"Ordem\"";
            
            foreach (var x in vendaIds)
            {
                if (vendaIdText.Length > 0)
                {
                    vendaIdText.Append(", ");
                }
                vendaIdText.Append("'");
                vendaIdText.Append(x.ToString());
                vendaIdText.Append("'");
            }

            // With more than one sale, Ordem is dropped from the grouping and the rows are sorted by
            // product name. Lines of the same product at the same unit price then collapse into a
            // single row.
            if (vendaIds.Count != 1)
            {
                andOrdenacao = "";
                orderBy = " ORDER BY P.\"NomeProduto\"";
            }

            // The IBS/CBS columns go into both the SELECT and the GROUP BY of the grouped queries,
            // because PostgreSQL requires every column that is not aggregated to be grouped. The
            // per-row query only selects them.
            string ibsCbs = ", P.\"IbsCbsCST\", P.\"IbsCbsClassificacaoTributaria\", P.\"IbsAliquotaEstadual\", P.\"IbsAliquotaEstadualReducao\", P.\"IbsAliquotaMunicipal\", P.\"IbsAliquotaMunicipalReducao\", P.\"CbsAliquota\", P.\"CbsAliquotaReducao\"";
            
            var itensVendas = new List<FiscalProdutoViewCommand>();
            // Exact string comparison: any other value, null included, falls through to the
            // ungrouped query.
            if (modelo == "55")
            {
                if (nomeProdutoObservacao)
                {
                    // Description joins the note to the name, so "Camisa" with the note "azul"
                    // becomes "Camisa - azul", and items with no VendaItemObservacao row keep the
                    // plain name. The grouping always includes VP.Ordem, so lines merge only when
                    // they share Ordem, description, unit price and tax data, for example equal
                    // positions in different sales.
                    itensVendas = _context.Connection()
                        .Query<FiscalProdutoViewCommand>(
                            $"Select VP.\"ProdutoId\", P.\"CodigoBarra\", P.\"Sku\", " +
                            $"CASE WHEN VIO.\"Observacao\" IS NULL THEN P.\"NomeProduto\" ELSE CONCAT(P.\"NomeProduto\", CONCAT(' - ', VIO.\"Observacao\")) END AS Descricao, " +
                            $"P.\"Origem\" AS OrigemMercadoria, PE.\"Tributo\", P.\"Ncm\", P.\"CodigoAnp\", NP.\"Descricao\" AS \"DescricaoAnp\", P.\"Cest\", P.\"UnidadeId\" AS Unidade, Sum(VP.\"Quantidade\") AS Quantidade, " +
                        $"(VP.\"Preco\" + (VP.\"TotalAcrescimo\" / VP.\"Quantidade\")) As Preco, Sum(VP.\"TotalBruto\" + VP.\"TotalAcrescimo\") AS TotalBruto, Sum(VP.\"TotalDesconto\") AS Desconto, " +
                        $"0 AS Outros, PE.\"ReducaoIcms\" AS ReducaoBaseCalculoIcms, PE.\"AliquotaIcms\" AS AliquotaIcmsIss, 0 As AliquotaIpi, P.\"PisCofinsCstVenda\" AS CstPisCofins, " +
                        $"0 As TributosFederal, 0 AS TributosEstadual, 0 As TributoMunicipal{ibsCbs} " +
                        $"From \"VendaItem\" As VP Inner Join \"Produto\" AS P " +
                        $"On VP.\"ProdutoId\" = P.\"Id\" Left Join \"Anp\" AS NP On P.\"CodigoAnp\" = NP.\"CodigoAnp\" Inner Join \"ProdutosEstoques\" AS PE On P.\"Id\" = PE.\"ProdutoId\" " +
                        $"And PE.\"EmpresaId\" = @empresaId " +
                        $"Left Join \"VendaItemObservacao\" AS VIO On VP.\"Id\" = VIO.\"VendaItemId\" " +
                        $"Where VP.\"VendaId\" = ANY(@vendaIds) " +
                        $"Group By VP.\"ProdutoId\", P.\"CodigoBarra\", P.\"Sku\", " +
                        $"CASE WHEN VIO.\"Observacao\" IS NULL THEN P.\"NomeProduto\" ELSE CONCAT(P.\"NomeProduto\", CONCAT(' - ', VIO.\"Observacao\")) END, " +
                        $"P.\"CodigoAnp\", NP.\"Descricao\", P.\"Origem\", P.\"Ncm\", P.\"CodigoAnp\", P.\"Cest\", P.\"UnidadeId\", (VP.\"Preco\" + (VP.\"TotalAcrescimo\" / VP.\"Quantidade\")), " +
                        $"PE.\"ReducaoIcms\", PE.\"AliquotaIcms\", PE.\"Tributo\", P.\"PisCofinsCstVenda\", VP.\"Ordem\"{ibsCbs} " +
                        $"Order By VP.\"Ordem\"",
                        new { empresaId = LoginCache.Empresa.Id, vendaIds = vendaIds }
                        ).ToList();
                }
                else
                {
                    // Example of the merge across sales: two sales each selling 2 units of the
                    // same product at 5.00 with no surcharge give one row with Quantidade 4 and
                    // TotalBruto 20. The grouped price expression keeps lines with different
                    // per-unit surcharges apart.
                    itensVendas = _context.Connection()
                        .Query<FiscalProdutoViewCommand>(
                            $"Select VP.\"ProdutoId\", P.\"CodigoBarra\", P.\"Sku\", P.\"NomeProduto\" AS Descricao, " +
                            $"P.\"Origem\" AS OrigemMercadoria, PE.\"Tributo\", P.\"Ncm\", P.\"CodigoAnp\", NP.\"Descricao\" AS DescricaoAnp, P.\"Cest\", P.\"UnidadeId\" AS Unidade, Sum(VP.\"Quantidade\") AS Quantidade, " +
                            $"(VP.\"Preco\" + (VP.\"TotalAcrescimo\" / VP.\"Quantidade\")) As Preco, Sum(VP.\"TotalBruto\" + VP.\"TotalAcrescimo\") AS TotalBruto, Sum(VP.\"TotalDesconto\") AS Desconto, " +
                            $"0 AS Outros, PE.\"ReducaoIcms\" AS ReducaoBaseCalculoIcms, PE.\"AliquotaIcms\" AS AliquotaIcmsIss, 0 As AliquotaIpi, P.\"PisCofinsCstVenda\" AS CstPisCofins, " +
                            $"0 As TributosFederal, 0 AS TributosEstadual, 0 As TributoMunicipal{ibsCbs} " +
                            $"From \"VendaItem\" As VP Inner Join \"Produto\" AS P " +
                            $"On VP.\"ProdutoId\" = P.\"Id\" Left Join \"Anp\" AS NP On P.\"CodigoAnp\" = NP.\"CodigoAnp\" Inner Join \"ProdutosEstoques\" AS PE On P.\"Id\" = PE.\"ProdutoId\" " +
                            $"And PE.\"EmpresaId\" = @empresaId " +
                            $"Where VP.\"VendaId\" = ANY(@vendaIds) " +
                            $"Group By VP.\"ProdutoId\", P.\"CodigoBarra\", P.\"Sku\", P.\"NomeProduto\", " +
                            $"P.\"Origem\", P.\"Ncm\", P.\"CodigoAnp\", P.\"Cest\", P.\"UnidadeId\", (VP.\"Preco\" + (VP.\"TotalAcrescimo\" / VP.\"Quantidade\")), " +
                            $"PE.\"ReducaoIcms\", PE.\"AliquotaIcms\", PE.\"Tributo\", P.\"PisCofinsCstVenda\"{andOrdenacao}, P.\"CodigoAnp\", NP.\"Descricao\"{ibsCbs}{orderBy}",
                            new { empresaId = LoginCache.Empresa.Id, vendaIds = vendaIds }
                        ).ToList();
                }
            }
            else
            {
                // No aggregation here: quantity and totals come straight from each item. With
                // several sales, rows with the same Ordem from different sales end up next to each
                // other in the sort.
                itensVendas = _context.Connection()
                    .Query<FiscalProdutoViewCommand>(
                        $"Select VP.\"ProdutoId\", P.\"CodigoBarra\", P.\"Sku\", P.\"NomeProduto\" AS Descricao, " +
                        $"P.\"Origem\" AS OrigemMercadoria, PE.\"Tributo\", P.\"Ncm\", P.\"CodigoAnp\", NP.\"Descricao\" AS \"DescricaoAnp\", P.\"Cest\", P.\"UnidadeId\" AS Unidade, VP.\"Quantidade\", " +
                        $"(VP.\"Preco\" + (VP.\"TotalAcrescimo\" / VP.\"Quantidade\")) As Preco, VP.\"TotalBruto\" + VP.\"TotalAcrescimo\" AS TotalBruto, VP.\"TotalDesconto\" AS Desconto, " +
                        $"0 AS Outros, PE.\"ReducaoIcms\" AS ReducaoBaseCalculoIcms, PE.\"AliquotaIcms\" AS AliquotaIcmsIss, 0 As AliquotaIpi, P.\"PisCofinsCstVenda\" AS CstPisCofins, " +
                        $"0 As TributosFederal, 0 AS TributosEstadual, 0 As TributoMunicipal{ibsCbs} " +
                        $"From \"VendaItem\" As VP Inner Join \"Produto\" AS P " +
                        $"On VP.\"ProdutoId\" = P.\"Id\" Left Join \"Anp\" AS NP On P.\"CodigoAnp\" = NP.\"CodigoAnp\" Inner Join \"ProdutosEstoques\" AS PE On P.\"Id\" = PE.\"ProdutoId\" " +
                        $"And PE.\"EmpresaId\" = @empresaId " +
                        $"Where VP.\"VendaId\" = ANY(@vendaIds) Order By VP.\"Ordem\"",
                        new { empresaId = LoginCache.Empresa.Id, vendaIds = vendaIds }
                    ).ToList();
            }

            // An empty vendaIds list matches nothing through ANY and returns an empty list. Items
            // whose product has no ProdutosEstoques row for the company are dropped by the inner
            // join in all three queries.
            return itensVendas;
        }

        /// <summary>
        /// Lists a sale's items in Ordem with product codes, names and tax fields. The note becomes
        /// an empty string when the item has no observation, so callers never receive null for it.
        /// </summary>
        public List<VendaItemViewCommand> ItensVendaPorId(Guid vendaId)
        {
            return _context.VendasItens
                .AsNoTracking()
                .Include(x => x.Produto)
                .Include(x => x.Observacao)
                .Where(x => x.VendaId == vendaId)
                .OrderBy(x => x.Ordem)
                .Select(x => new VendaItemViewCommand(x.Id, x.ProdutoId, x.Produto.CodigoBarra, x.Produto.Sku, x.Produto.NomeProduto, x.Quantidade, x.Preco, x.TotalBruto, x.TotalDesconto, x.TotalAcrescimo, x.PrecoCusto, x.Produto.CodigoAnp, x.Produto.BalancaIntegracao, x.FatorEstoqueUnitario, x.Observacao != null ? x.Observacao.Observacao : "", x.Produto.Ncm, x.Produto.CodigoProduto))
                .ToList();
        }

        /// <summary>
        /// Loads the payment values whose Financeiro belongs to the confirmation launch entry of
        /// one of the given sales. Card rows come with their acquirer method, acquirer, supplier
        /// and person, so callers can show who processed each card.
        /// </summary>
        public IEnumerable<FinanceiroValor> PagamentosVendaPorIds(List<Guid> vendaIds)
        {
            var financeiroValores = _context.FinanceiroValores
                .AsNoTracking()
                .Include(x => x.FinanceiroValorCartoes)
                .ThenInclude(x => x.AdquirenteMeio)
                .ThenInclude(x => x.Adquirente)
                .ThenInclude(x => x.Fornecedor)
                .ThenInclude(x => x.Pessoa)
                .Include(x => x.Financeiro)
                .ThenInclude(x => x.Lancamento)
                .ThenInclude(x => x.VendaEfetivacao)
                .Where(x => vendaIds.Contains(x.Financeiro.Lancamento.VendaEfetivacao.VendaId))
                .ToList();

            // The card brand is fetched by a separate query for each card row, so N cards cost N
            // extra round trips. The brand stays null when CartaoBandeiraId matches no
            // CartaoBandeira.
            foreach(var financeiroValor in financeiroValores)
            {
                if(financeiroValor.FinanceiroValorCartoes != null)
                {
                    foreach(var cartao in financeiroValor.FinanceiroValorCartoes)
                    {
                        cartao.CartaoBandeira = _context.CartaoBandeiras.AsNoTracking().Where(x => x.Id == cartao.CartaoBandeiraId).FirstOrDefault();
                    }
                }
            }

            return financeiroValores;

        }

        /// <summary>
        /// Sums the quantity of one product across the confirmed sales whose payments belong to the
        /// given cash session.
        /// </summary>
        public decimal QuantidadeProdutoVendidoCaixa(Guid caixaAberturaId, Guid produtoId)
        {
            string sSql = $"Select SUM(VP.\"Quantidade\") As Total " +
                    $"From \"CaixaFinanceiro\" AS CF Inner Join \"Financeiro\" AS F On CF.\"FinanceiroId\" = F.\"Id\" Inner Join \"VendaEfetivacao\" AS VE On F.\"LancamentoId\" = VE.\"LancamentoId\" " +
                    $"Inner Join \"Venda\" As V On VE.\"VendaId\" = V.\"Id\" Inner Join public.\"VendaItem\" AS VP On V.\"Id\" = VP.\"VendaId\" Inner Join public.\"Produto\" AS P On VP.\"ProdutoId\" = P.\"Id\" " +
                    $"Where CF.\"CaixaAberturaId\" = @caixaAberturaId And VP.\"ProdutoId\" = @produtoId";

            var query = _context.Connection()
                .Query<TResultDecimal>(sSql, new { caixaAberturaId = caixaAberturaId, produtoId = produtoId }).FirstOrDefault();

            // When no row comes back from the query, the method returns 0.
            if(query != null)
            {
                return query.Total;
            }

            return 0;
        }

        /// <summary>
        /// Per-product quantity totals for the confirmed sales of one cash session, grouped by
        /// product id and name and sorted by name. Only ProdutoId, NomeProduto and Quantidade are
        /// filled on each result.
        /// </summary>
        public List<VendaItemViewCommand> ResumoProdutosVendidosPorCaixaAberturaId(Guid caixaAberturaId)
        {
            string sSql = $"Select VP.\"ProdutoId\", P.\"NomeProduto\", SUM(VP.\"Quantidade\") As Quantidade " +
                    $"From \"CaixaFinanceiro\" AS CF Inner Join \"Financeiro\" AS F On CF.\"FinanceiroId\" = F.\"Id\" Inner Join \"VendaEfetivacao\" AS VE On F.\"LancamentoId\" = VE.\"LancamentoId\" " +
                    $"Inner Join \"Venda\" As V On VE.\"VendaId\" = V.\"Id\" Inner Join \"VendaItem\" AS VP On V.\"Id\" = VP.\"VendaId\" Inner Join \"Produto\" AS P On VP.\"ProdutoId\" = P.\"Id\" " +
                    $"Where CF.\"CaixaAberturaId\" = @caixaAberturaId " +
                    $"Group By VP.\"ProdutoId\", P.\"NomeProduto\" Order By P.\"NomeProduto\"";
            return _context.Connection()
                .Query<VendaItemViewCommand>(sSql, new { caixaAberturaId = caixaAberturaId }).ToList();
        }

        /// <summary>
        /// Lists the confirmed sales of a cash session in launch order. The client join leaves out
        /// the Guid.Empty id, so a sale with that ClienteId keeps its row but gets no client name
        /// and an empty phone. Cupom carries the fiscal number only when the document has an
        /// access-key row with a protocol, and is '' otherwise. Telephone gives "3333, 9999" when
        /// both numbers exist, "9999" when only the mobile exists and "3333, " when only the
        /// landline exists. Entrega is the text 'true' or 'false', depending on whether a
        /// VendaEntrega row exists.
        /// </summary>
        public List<VendaRealizadaViewCommand> VendasRealizadasCaixa(Guid caixaAberturaId)
        {
            var clienteSistema = Guid.Empty;
            string sSql = $"Select V.\"Id\", " +
                $"CASE WHEN FC.\"Id\"  is null THEN '' ELSE cast(NF.\"NumeroNota\" AS varchar(10)) END AS Cupom, " +
                $"V.\"ClienteId\", PC.\"Nome\" As ClienteNome, CASE WHEN PC.\"Telefone\" IS NULL THEN '' ELSE PC.\"Telefone\" || ', ' END || " +
                $"CASE WHEN PC.\"Celular\" IS NULL THEN '' ELSE PC.\"Celular\" END AS Telefone, " +
                $"CASE WHEN VEN.\"Logradouro\" IS NULL THEN '' ELSE VEN.\"Logradouro\" END || ', ' || CASE WHEN VEN.\"Numero\" IS NULL THEN '' ELSE VEN.\"Numero\" END || ', ' || " +
                $"CASE WHEN VEN.\"Bairro\" IS NULL THEN '' ELSE VEN.\"Bairro\" END AS EnderecoEntrega, L.\"DataLancamento\", " +
                $"Null AS DataVendaDralenix, V.\"FuncionarioId\", PF.\"Nome\" AS FuncionarioNome, V.\"TotalProdutos\" AS TotalBruto, V.\"TotalDesconto\", V.\"TotalLiquido\", VO.\"Observacao\", " +
	            $"CASE WHEN VEN.\"VendaId\" IS NULL THEN 'false' ELSE 'true' END AS Entrega " +
                $"From \"Venda\" As V Inner Join \"VendaEfetivacao\" As VE On V.\"Id\" = VE.\"VendaId\" Inner Join \"Financeiro\" As F On VE.\"LancamentoId\" = F.\"LancamentoId\" " +
                $"Inner Join \"CaixaFinanceiro\" AS CF On F.\"Id\" = CF.\"FinanceiroId\" Inner Join \"Lancamento\" AS L On VE.\"LancamentoId\" = L.\"Id\" " +
                $"Left Join \"Cliente\" AS C On (V.\"ClienteId\" = C.\"Id\" And C.\"Id\" <> @clienteSistema) Left Join \"Pessoa\" AS PC On C.\"PessoaId\" = PC.\"Id\" " +
                $"Inner Join \"Funcionario\" AS FN On V.\"FuncionarioId\" = FN.\"Id\" Inner Join \"Pessoa\" AS PF On FN.\"PessoaId\" = PF.\"Id\" " +
                $"Left Join \"FiscalPedido\" AS FP On V.\"Id\" = FP.\"VendaId\" Left Join \"Fiscal\" AS NF On FP.\"FiscalId\" = NF.\"Id\" And NF.\"Situacao\" <> 2 " +
                $"Left Join \"FiscalChaveAcesso\" AS FC On NF.\"Id\" = FC.\"FiscalId\" And NOT FC.\"Protocolo\" is NULL " +
                $"LEFT JOIN \"VendaObservacao\" AS VO On V.\"Id\" = VO.\"VendaId\" LEFT JOIN \"VendaEntrega\" AS VEN On V.\"Id\" = VEN.\"VendaId\" " +
                $"Where CF.\"CaixaAberturaId\" = @caixaAberturaId ORDER BY L.\"DataLancamento\"";

            return _context.Connection()
                .Query<VendaRealizadaViewCommand>(sSql, new { caixaAberturaId = caixaAberturaId, clienteSistema = clienteSistema }).ToList();
        }

        /// <summary>
        /// Sales of a company that have no VendaEfetivacao row yet, found through the left join
        /// plus the IS NULL test. The company and date come from the sale's own launch entry,
        /// because no confirmation entry exists. Cupom is always null here. Phone, address and
        /// Entrega are built as in VendasRealizadasCaixa, with the delivery address read from
        /// VendaEntrega.
        /// </summary>
        public List<VendaRealizadaViewCommand> PrevendasPendentesPorEmpresaId(byte empresaId)
        {
            var clienteSistema = Guid.Empty;
            string sSql = $"Select V.\"Id\", null AS Cupom, " +
                $"V.\"ClienteId\", PC.\"Nome\" As ClienteNome, CASE WHEN PC.\"Telefone\" IS NULL THEN '' ELSE PC.\"Telefone\" || ', ' END || " +
                $"CASE WHEN PC.\"Celular\" IS NULL THEN '' ELSE PC.\"Celular\" END AS Telefone, " +
                $"CASE WHEN CE.\"Logradouro\" IS NULL THEN '' ELSE CE.\"Logradouro\" END || ', ' || CASE WHEN CE.\"Numero\" IS NULL THEN '' ELSE CE.\"Numero\" END || ', ' || " +
                $"CASE WHEN CE.\"Bairro\" IS NULL THEN '' ELSE CE.\"Bairro\" END AS EnderecoEntrega, L.\"DataLancamento\", " +
                $"null AS DataVendaDralenix, V.\"FuncionarioId\", PF.\"Nome\" AS FuncionarioNome, V.\"TotalProdutos\" AS TotalBruto, V.\"TotalDesconto\", V.\"TotalLiquido\", VO.\"Observacao\", " +
                $"CASE WHEN CE.\"VendaId\" IS NULL THEN 'false' ELSE 'true' END AS Entrega " +
                $"From \"Venda\" As V Left Join \"VendaEfetivacao\" As VE On V.\"Id\" = VE.\"VendaId\" " +
                $"Inner Join \"Lancamento\" AS L On V.\"LancamentoId\" = L.\"Id\" " +
                $"Left Join \"Cliente\" AS C On (V.\"ClienteId\" = C.\"Id\" And C.\"Id\" <> @clienteSistema) Left Join \"Pessoa\" AS PC On C.\"PessoaId\" = PC.\"Id\" " +
                $"Inner Join \"Funcionario\" AS FN On V.\"FuncionarioId\" = FN.\"Id\" Inner Join \"Pessoa\" AS PF On FN.\"PessoaId\" = PF.\"Id\" " +
                $"LEFT JOIN \"VendaObservacao\" AS VO On V.\"Id\" = VO.\"VendaId\" LEFT JOIN \"VendaEntrega\" AS CE On V.\"Id\" = CE.\"VendaId\" " +
                $"Where VE.\"VendaId\" Is NULL And L.\"EmpresaId\" = @empresaId ORDER BY L.\"DataLancamento\"";

            return _context.Connection()
                .Query<VendaRealizadaViewCommand>(sSql, new {empresaId = empresaId, clienteSistema = clienteSistema }).ToList();

        }

        /// <summary>
        /// Quantity of a product sold by the company from dataInventario onward, inclusive. It goes
        /// through the sale's own launch entry, so pending sales count too.
        /// </summary>
        public decimal SomarVendasItemAPartirDeUmaData(byte empresaId, Guid produtoId, DateTime dataInventario)
        {
            var soma = _context.VendasItens.AsNoTracking()
                .Include(x => x.Venda)
                .ThenInclude(x => x.Lancamento)
                .Where(x => x.ProdutoId == produtoId && x.Venda.Lancamento.EmpresaId == empresaId && x.Venda.Lancamento.DataLancamento >= dataInventario)
                .Sum(x => x.Quantidade);

            return soma;
        }
        /// <summary>
        /// Net item totals per product group for the confirmed sales of one cash session. Products
        /// without a group are dropped by the inner join to ProdutoGrupo.
        /// </summary>
        public IEnumerable<GrupoProdutoVendido> ResumoGrupoProdutosVendidosPorCaixaAberturaId(Guid caixaAberturaId)
        {
            var grupos = _context.Connection().Query<GrupoProdutoVendido>("SELECT PG.\"Id\" As ProdutoGrupoId, PG.\"NomeGrupo\", SUM(VI.\"TotalLiquido\") AS Total " +
               $"FROM \"Venda\" AS V Inner Join \"VendaItem\" AS VI On V.\"Id\" = VI.\"VendaId\" Inner Join \"Produto\" AS P On VI.\"ProdutoId\" = P.\"Id\" " +
               $"Inner Join \"ProdutoGrupo\" AS PG On P.\"ProdutoGrupoId\" = PG.\"Id\" Inner Join \"VendaEfetivacao\" AS VE On V.\"Id\" = VE.\"VendaId\" " +
               $"Inner Join \"Financeiro\" AS F On VE.\"LancamentoId\" = F.\"LancamentoId\" Inner Join \"CaixaFinanceiro\" AS CF On F.\"Id\" = CF.\"FinanceiroId\" " +
               $"Where CF.\"CaixaAberturaId\" = @caixaAberturaId " +
               $"Group By PG.\"Id\", PG.\"NomeGrupo\"",
               new { caixaAberturaId = caixaAberturaId }
                ).ToList();

            return grupos;
        }

        /// <summary>
        /// Net total of one product for the company with both ends inclusive. The full DateTime
        /// values are compared, so a dataFinal at midnight leaves out the rest of that day.
        /// </summary>
        public decimal TotalVendaProdutoPeriodo(byte empresaId, Guid produtoId, DateTime dataInicial, DateTime dataFinal)
        {
            var total = _context.VendasItens
                    .AsNoTracking()
                        .Include(x => x.Venda)
                        .ThenInclude(x => x.Lancamento)
                .Where(x => x.Venda.Lancamento.EmpresaId == empresaId && x.ProdutoId == produtoId && x.Venda.Lancamento.DataLancamento >= dataInicial && x.Venda.Lancamento.DataLancamento <= dataFinal)
                .Sum(x => x.TotalLiquido);

            return total;
        }

        /// <summary>
        /// Per-product summary for the company and period, using the sale's own launch date. The
        /// grouping includes the unit factor and the note text, so the same product sold with two
        /// different notes gives two rows. Preco is the average net unit price: 3 units with a net
        /// total of 27 give 9. Groups with a zero gross total get 0. The id is Guid.Empty and the
        /// cost is 0, because each row is an aggregate.
        /// </summary>
        public IEnumerable<VendaItemViewCommand> ResumoProdutosVendidosPeriodo(byte empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            var agrupado = _context.VendasItens
                    .AsNoTracking()
                    .Include(x => x.Produto)
                    .Include(x => x.Observacao)
                    .Include(x => x.Venda)
                    .ThenInclude(x => x.Lancamento)
                .Where(x => x.Venda.Lancamento.EmpresaId == empresaId && x.Venda.Lancamento.DataLancamento >= dataInicial && x.Venda.Lancamento.DataLancamento <= dataFinal)
                .GroupBy(x => new
                {
                    x.ProdutoId,
                    x.Produto.NomeProduto,
                    x.Produto.CodigoBarra,
                    x.Produto.Sku,
                    x.Produto.Ncm,
                    x.Produto.CodigoProduto,
                    x.Produto.BalancaIntegracao,
                    x.FatorEstoqueUnitario,
                    x.Observacao.Observacao
                })
                .Select(x => new VendaItemViewCommand(
                    Guid.Empty,
                    x.Key.ProdutoId,
                    x.Key.CodigoBarra,
                    x.Key.Sku,
                    x.Key.NomeProduto,
                    x.Sum(s => s.Quantidade),
                    x.Sum(s => s.TotalBruto) != 0 ? x.Sum(s => s.TotalLiquido) / x.Sum(s => s.Quantidade) : 0,
                    x.Sum(s => s.TotalBruto),
                    x.Sum(s => s.TotalDesconto),
                    x.Sum(s => s.TotalAcrescimo),
                    0,
                    x.Key.NomeProduto,
                    x.Key.BalancaIntegracao,
                    x.Key.FatorEstoqueUnitario,
                    x.Key.Observacao != null ? x.Key.Observacao : "",
                    x.Key.Ncm,
                    x.Key.CodigoProduto
                    )).ToList();

            return agrupado;
        }

        /// <summary>
        /// Moves every sale item from produtoIdEliminar to produtoIdCorreto right away through the
        /// connection. Entities already tracked by the context keep their old ProdutoId.
        /// </summary>
        public void UnificarProduto(Guid produtoIdCorreto, Guid produtoIdEliminar)
        {
            _context.Connection().Execute("Update \"VendaItem\" SET \"ProdutoId\" = @produtoIdCorreto Where \"ProdutoId\" = @produtoIdEliminar", new { produtoIdCorreto = produtoIdCorreto, produtoIdEliminar = produtoIdEliminar });
        }

        /// <summary>
        /// Profitability per product over confirmed sales, filtered by the confirmation launch
        /// entry's date and company. Both dates are required: Value throws
        /// InvalidOperationException when either one is null.
        /// </summary>
        public List<VendaItemLucratividadeViewCommand> Lucratividade(LucratividadeFiltroViewCommand filtro)
        {
            var dataInicial = filtro.DataInicial.Value;
            var dataFinal = filtro.DataFinal.Value;

            // Widens the range to whole days. Any times on the first and last day become 00:00:00
            // of the first day and 23:59:59 of the last.
            var dataInicialTrunc = new DateTime(dataInicial.Year, dataInicial.Month, dataInicial.Day);
            var dataFinalTrunc = new DateTime(dataFinal.Year, dataFinal.Month, dataFinal.Day, 23, 59, 59);

            var caixaId = filtro.CaixaId;
            var produtoGrupoId = filtro.ProdutoGrupoId;
            var produtoGrupoPaiId = filtro.ProdutoGrupoPaiId;
            var funcionarioId = filtro.FuncionarioId;
            var fornecedorId = filtro.FornecedorId;
            var empresaId = filtro.EmpresaId;

            string andWhere = "";
            string joinCaixa = "";

            // Each filter appends its condition, so the filters given apply together.
            if (produtoGrupoId.HasValue == true)
            {
                andWhere = " And P.\"ProdutoGrupoId\" = @produtoGrupoId";
            }
            if (produtoGrupoPaiId.HasValue == true)
            {
                andWhere += " And PG.\"ProdutoGrupoPaiId\" = @produtoGrupoPaiId";
            }
            if (funcionarioId.HasValue == true)
            {
                andWhere += " And V.\"FuncionarioId\" = @funcionarioId";
            }
            if (fornecedorId.HasValue == true)
            {
                andWhere += " And P.\"FornecedorId\" = @fornecedorId";
            }
            // With a cash register selected, only launch entries that have a Financeiro in some
            // session of that register remain, because the extra joins are inner joins.
            if (caixaId.HasValue == true)
            {
                joinCaixa = " Inner Join \"Financeiro\" AS F On L.\"Id\" = F.\"LancamentoId\" " +
                            " Inner Join \"CaixaFinanceiro\" AS CF On F.\"Id\" = CF.\"FinanceiroId\" " +
                            " Inner Join \"CaixaAbertura\" AS CA On CF.\"CaixaAberturaId\" = CA.\"Id\" " +
                            " And CA.\"CaixaId\" = @caixaId";
            }

            // QuantidadeFracionada multiplies by the unit's FracaoUnitaria. DiasVendido counts the
            // distinct calendar days with sales. TotalLucro is the net total minus quantity times
            // cost: 3 units costing 4 each and sold for a net 20 give 8. Products without a group
            // or unit are dropped by the inner joins.
            string sqlWhere = "SELECT VI.\"ProdutoId\", P.\"CodigoBarra\", P.\"NomeProduto\", PG.\"NomeGrupo\", SUM(VI.\"Quantidade\") AS Quantidade, SUM(VI.\"Quantidade\" * U.\"FracaoUnitaria\") AS QuantidadeFracionada, Round(SUM(VI.\"Quantidade\" * VI.\"PrecoCusto\"), 2) AS TotalCusto, SUM(VI.\"TotalBruto\") AS TotalBruto, " +
                "Count(Distinct L.\"DataLancamento\"::timestamp::date) As DiasVendido, SUM(VI.\"TotalLiquido\") AS TotalLiquido, " +
                "CAST(SUM(VI.\"TotalLiquido\" - (VI.\"Quantidade\" * VI.\"PrecoCusto\")) AS numeric(19, 4)) AS TotalLucro " +
                "FROM \"VendaItem\" AS VI Inner Join \"Venda\" AS V On VI.\"VendaId\" = V.\"Id\" " +
                "Inner Join \"VendaEfetivacao\" AS VE On V.\"Id\" = VE.\"VendaId\" " +
                "Inner Join \"Lancamento\" AS L On VE.\"LancamentoId\" = L.\"Id\" " +
                "" + joinCaixa + " " +
                "Inner Join \"Produto\" AS P On VI.\"ProdutoId\" = P.\"Id\" " +
                "Inner Join \"ProdutoGrupo\" AS PG On P.\"ProdutoGrupoId\" = PG.\"Id\" " +
                "INNER JOIN \"Unidade\" AS U On P.\"UnidadeId\" = U.\"Id\" " +
                "WHERE L.\"DataLancamento\" Between @dataInicial And @dataFinal And L.\"EmpresaId\" = @empresaId" + andWhere + " " +
                "GROUP BY VI.\"ProdutoId\", P.\"CodigoBarra\", P.\"NomeProduto\", PG.\"NomeGrupo\"";

            // Every filter value is passed even when its condition was left out. Dapper sends only
            // the parameters whose names appear in the SQL text.
            var itensLucros = _context.Connection().Query<VendaItemLucratividadeViewCommand>(sqlWhere, new
            {
                dataInicial = dataInicialTrunc,
                dataFinal = dataFinalTrunc,
                produtoGrupoId = produtoGrupoId,
                produtoGrupoPaiId = produtoGrupoPaiId,
                empresaId = empresaId,
                funcionarioId = funcionarioId,
                fornecedorId = fornecedorId,
                caixaId = caixaId
            }).ToList();

            return itensLucros;

        }
        
        /// <summary>
        /// Net item total of the sales whose own Financeiro is linked to the given session. It uses
        /// the Venda.Financeiro navigation, not the confirmation chain that the SQL summaries use.
        /// </summary>
        public decimal ObterTotalVendaPorCaixaAberturaId(Guid caixaAberturaId)
        {
            var total = _context.VendasItens
                .Include(x => x.Produto)
                .Include(x => x.Venda)
                .ThenInclude(x => x.Financeiro)
                .ThenInclude(x => x.CaixaFinanceiro)
                .Where(x => x.Venda.Financeiro.CaixaFinanceiro.CaixaAberturaId == caixaAberturaId)
                .Sum(x => x.TotalLiquido);

            return total;
        }

        /// <summary>
        /// Sum of the payment values of type Prazo in the session's financial entries that belong
        /// to confirmed sales. Dapper sends the enum as its underlying number.
        /// </summary>
        public decimal TotalVendaPrazoPorCaixaAberturaId(Guid caixaAberturaId)
        {
            var especiePrazo = EEspecieValor.Prazo;
            string sSql = "Select Sum(FV.\"Valor\") AS TotalPrazo From \"Financeiro\" AS F Inner Join \"FinanceiroValor\" AS FV On F.\"Id\" = FV.\"FinanceiroId\" " +
                    $"Inner Join \"CaixaFinanceiro\" AS CF On F.\"Id\"= CF.\"FinanceiroId\" Inner Join \"VendaEfetivacao\" AS VE On F.\"LancamentoId\" = VE.\"LancamentoId\" " +
                    $"Inner Join \"Venda\" AS V On VE.\"VendaId\" = V.\"Id\" " +
                    $"Where CF.\"CaixaAberturaId\" = @caixaAberturaId And FV.\"ValorEspecie\" = @especiePrazo";
            // SQL SUM returns NULL when no row matches. LINQ's Sum over nullable decimals then
            // yields 0 instead of null.
            var total = RetornaValor(_context.Connection().Query<decimal?>(sSql, new { caixaAberturaId, especiePrazo }).Sum());

            return total;
        }

        /// <summary>
        /// Turns null into 0 and otherwise unboxes. Any boxed value other than a decimal throws
        /// InvalidCastException.
        /// </summary>
        private decimal RetornaValor(object valor)
        {
            if(valor == null)
            {
                return 0;
            }

            return (decimal)valor;
        }

        /// <summary>
        /// Special-price discounts per client for the confirmed sales of a session. HAVING drops
        /// clients whose total is zero, and sales without a Cliente row are dropped by the inner
        /// join.
        /// </summary>
        public List<DescontoPrecoEspecialClienteViewCommand> SomarDescontosPrecoEspecialPorCaixaAberturaId(Guid caixaAberturaId)
        {
            string sSql = $"Select V.\"ClienteId\", P.\"Nome\" AS NomeCliente, Sum(VI.\"DescontoPrecoEspecial\") AS TotalDesconto " +
                        $"From \"Financeiro\" AS F Inner Join \"CaixaFinanceiro\" AS CF On F.\"Id\"= CF.\"FinanceiroId\" Inner Join \"VendaEfetivacao\" AS VE On F.\"LancamentoId\" = VE.\"LancamentoId\" " +
                        $"Inner Join \"Venda\" AS V On VE.\"VendaId\" = V.\"Id\" Inner Join \"Cliente\" AS C On V.\"ClienteId\" = C.\"Id\" Inner Join \"Pessoa\" AS P On C.\"PessoaId\" = P.\"Id\" " +
                        $"Inner Join \"VendaItem\" AS VI On V.\"Id\" = VI.\"VendaId\" Where CF.\"CaixaAberturaId\" = @caixaAberturaId " +
                        $"GROUP BY V.\"ClienteId\", P.\"Nome\" HAVING Sum(VI.\"DescontoPrecoEspecial\") <> 0";
        
            return _context.Connection().Query<DescontoPrecoEspecialClienteViewCommand>(sSql, new { caixaAberturaId = caixaAberturaId }).ToList();
        }

        /// <summary>
        /// Marks only the root sale Modified, so all of its scalar columns are written. Related
        /// entities loaded with it are not marked and need their own update calls.
        /// </summary>
        public void Atualizar(Venda venda)
        {
            _context.Entry(venda).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        /// <summary>
        /// Takes the session's financial entries from the newest launch date down and returns the
        /// sale confirmed by the newest one. The result is null when the session has no entries, or
        /// when that newest entry has no sale confirmation.
        /// </summary>
        public Venda RecuperarUltimaVendaPorCaixaAberturaId(Guid caixaAberturaId)
        {
            var venda = _context.CaixaFinanceiros
                .AsNoTracking()
                .Include(x => x.Financeiro)
                .ThenInclude(x => x.Lancamento)
                .ThenInclude(x => x.VendaEfetivacao)
                .ThenInclude(x => x.Venda)
                .Where(x => x.CaixaAberturaId == caixaAberturaId)
                .OrderByDescending(x => x.Financeiro.Lancamento.DataLancamento)
                .Select(x => x.Financeiro.Lancamento.VendaEfetivacao.Venda)
                .FirstOrDefault();

            return venda;
        }

        public void ArquivarCupomFiscal(VendaCupomArquivado vendaCupomArquivado)
        {
            _context.VendaCuponsArquivados.Add(vendaCupomArquivado);
        }

        /// <summary>
        /// Finds a sale only through fiscal documents of model "65" or "59". For a document of any
        /// other model, the method returns null.
        /// </summary>
        public Venda RecuperarVendaPorFiscalId(Guid fiscalId)
        {
            var fiscalPedido = _context.FiscalPedidos
                .AsNoTracking()
                .Include(x => x.Venda)
                .Include(x => x.Fiscal)
                .Where(x => new List<string>() { "65", "59" }.Contains(x.Fiscal.Modelo) && x.FiscalId == fiscalId)
                .Select(x => x.Venda)
                .FirstOrDefault();

            return fiscalPedido;
        }

        /// <summary>
        /// Matches the sale's own launch entry. RecuperarVendaPorEfetivacaoLancamentoId matches the
        /// launch entry of the confirmation instead.
        /// </summary>
        public Venda RecuperarVendaPorLancamentoId(Guid lancamentoId)
        {
            var venda = _context.Vendas
                .AsNoTracking()
                .Where(x => x.LancamentoId == lancamentoId)
                .FirstOrDefault();

            return venda;

        }

        /// <summary>
        /// Looks up the sale through the launch entry recorded on its VendaEfetivacao, so a sale
        /// without a confirmation is never found here.
        /// </summary>
        public Venda RecuperarVendaPorEfetivacaoLancamentoId(Guid lancamentoId)
        {
            var venda = _context.Vendas
                .AsNoTracking()
                .Include(x => x.Efetivacao)
                .Where(x => x.Efetivacao.LancamentoId == lancamentoId)
                .FirstOrDefault();


            return venda;
        }

        /// <summary>
        /// Id of the newest sale whose own launch entry has a Financeiro in the session, ordered by
        /// launch date, or null when none exists. The id is passed to Dapper as given, so it must
        /// be a value PostgreSQL can compare with a uuid.
        /// </summary>
        public Guid? UltimoVendaIdPorCaixaAbertura(object caixaAberturaId)
        {
            var vendaId = _context.Connection()
                .Query<Guid?>("Select V.\"Id\" From \"Venda\" AS V Inner Join \"Financeiro\" AS F On V.\"LancamentoId\" = F.\"LancamentoId\" " +
                              $"Inner Join \"CaixaFinanceiro\" AS CF On F.\"Id\" = CF.\"FinanceiroId\" Inner Join \"Lancamento\" AS L On V.\"LancamentoId\" = L.\"Id\" " +
                              $"Where CF.\"CaixaAberturaId\" = @caixaAberturaId Order By L.\"DataLancamento\" Desc",
                new { caixaAberturaId = caixaAberturaId }).FirstOrDefault();

            return vendaId;
        }

        /// <summary>
        /// Moves every sale from eliminarClienteId to corretoClienteId right away through the
        /// connection, without touching entities already tracked by the context.
        /// </summary>
        public void UnificarCliente(Guid corretoClienteId, Guid eliminarClienteId)
        {
            _context.Connection().Execute("Update \"Venda\" SET \"ClienteId\" = @corretoClienteId Where \"ClienteId\" = @eliminarClienteId", new { corretoClienteId = corretoClienteId, eliminarClienteId = eliminarClienteId });
        }
        
        /// <summary>
        /// Returns the sale's note without tracking, or null when the sale has none. Pass it to
        /// AtualizarVendaObservacao or EliminarVendaObservacao to change it.
        /// </summary>
        public VendaObservacao RecuperarVendaObservacaoPorVendaId(Guid vendaId)
        {
            var vendaObservacao = _context.VendasObservacao
                .AsNoTracking()
                .Where(x => x.VendaId == vendaId)
                .FirstOrDefault();

            return vendaObservacao;
        }

        public void InserirVendaObservacao(VendaObservacao vendaObservacao)
        {
            _context.VendasObservacao.Add(vendaObservacao);
        }

        /// <summary>
        /// Setting the state through Entry attaches a detached note, so the instance returned by
        /// RecuperarVendaObservacaoPorVendaId can be passed straight in.
        /// </summary>
        public void AtualizarVendaObservacao(VendaObservacao vendaObservacao)
        {
            _context.Entry(vendaObservacao).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        /// <summary>
        /// Marketplace data of a sale, read without tracking, or null when the sale has none.
        /// </summary>
        public VendaMarketPlace ObterVendaMarketplacePorVendaId(Guid vendaId)
        {
            var venda = _context.VendasMarketPlaces
                .AsNoTracking()
                .Where(x => x.VendaId == vendaId)
                .FirstOrDefault();

            return venda;
        }

        public void AtualizarVendaMarketplace(VendaMarketPlace vendaMarketplace)
        {
            _context.Entry(vendaMarketplace).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        /// <summary>
        /// Remove also attaches a detached note and marks it Deleted, so the instance from
        /// RecuperarVendaObservacaoPorVendaId can be passed in directly.
        /// </summary>
        public void EliminarVendaObservacao(VendaObservacao vendaObservacao)
        {
            _context.VendasObservacao.Remove(vendaObservacao);
        }

        /// <summary>
        /// Counts and totals sales per client, year and month using the sale's own launch date, so
        /// pending sales are included. Without ClienteId, all clients except Guid.Empty are
        /// included. With it, only that client is. BETWEEN is inclusive and compares the dates as
        /// given.
        /// </summary>
        public List<FidelidadeClienteMesCommand> FidelidadeClienteMes(FidelidadeClienteMesFiltroCommand filtro)
        {
            string sqlWhere = "";
            Guid? clienteId = filtro.ClienteId;
            if(clienteId.HasValue == false)
            {
                sqlWhere = " And V.\"ClienteId\" <> @clienteId";
                clienteId = Guid.Empty;
            }
            else
            {
                sqlWhere = " And V.\"ClienteId\" = @clienteId";
            }

            var sql = $"Select DATE_PART('year', L.\"DataLancamento\") As Ano, DATE_PART('month', L.\"DataLancamento\") AS Mes, V.\"ClienteId\", " +
                $"P.\"Documento\" AS CpfCnpj, P.\"Nome\" AS NomeCliente, Count(V.\"Id\") AS QuantidadeVendas, Sum(V.\"TotalLiquido\") AS Total " +
                $"From \"Venda\" AS V Inner Join \"Cliente\" AS C On V.\"ClienteId\" = C.\"Id\" Inner Join \"Pessoa\" AS P On C.\"PessoaId\" = P.\"Id\" " +
                $"Inner Join \"Lancamento\" AS L On V.\"LancamentoId\" = L.\"Id\" " +
                $"Where L.\"DataLancamento\" Between @dataInicial And @dataFinal {sqlWhere} " +
                $"Group By DATE_PART('year', L.\"DataLancamento\"), DATE_PART('month', L.\"DataLancamento\"), V.\"ClienteId\", P.\"Documento\", P.\"Nome\"";

            var vendas = _context.Connection().Query<FidelidadeClienteMesCommand>(sql, new { dataInicial = filtro.DataInicial, 
                    dataFinal = filtro.DataFinal, clienteId= clienteId }).ToList();

            return vendas;
        }

        /// <summary>
        /// Per-client first and last purchase, count and total, sorted by total in descending
        /// order. The date condition is added only when DataFinal is set. If DataInicial is null at
        /// that point, BETWEEN compares with NULL and no rows remain.
        /// </summary>
        public List<AnaliseHistoricoClienteCommand> AnaliseHistoricoCliente(FidelidadeClienteMesFiltroCommand filtro)
        {
            string whereTemp = "";

            if (filtro.DataFinal.HasValue)
            {
                whereTemp = " WHERE L.\"DataLancamento\" BETWEEN @dataInicial And @dataFinal";
            }

            Guid? clienteId = filtro.ClienteId;
            if (clienteId.HasValue == false)
            {
                // Adds WHERE to the first condition and AND to any later one. With no date this
                // gives " WHERE V.\"ClienteId\" <> @clienteId".
                whereTemp = (whereTemp == "" ? " WHERE" : whereTemp + " AND") + " V.\"ClienteId\" <> @clienteId";
                clienteId = Guid.Empty;
            }
            else
            {
                whereTemp = (whereTemp == "" ? " WHERE" : whereTemp + " AND") + " V.\"ClienteId\" = @clienteId";
            }

            // Telefones holds "3333, 9999" when both numbers exist, and only the present one when
            // the other is null. The same expression is repeated in GROUP BY because it is not
            // aggregated.
            var clientes = _context.Connection().Query<AnaliseHistoricoClienteCommand>(
                "Select C.\"Id\" AS ClienteId, P.\"Nome\", " +
                "CASE WHEN P.\"Telefone\" IS NULL THEN '' ELSE P.\"Telefone\" END || " +
                "CASE WHEN P.\"Celular\" IS NULL THEN '' ELSE CASE WHEN P.\"Telefone\" Is NULL THEN '' ELSE ', ' END || P.\"Celular\" END AS Telefones, " +
                "Min(L.\"DataLancamento\") AS PrimeiraCompra, Max(L.\"DataLancamento\") AS UltimaCompra, Count(*) AS Quantidade, Sum(V.\"TotalLiquido\") AS Total " +
                "From \"Lancamento\" AS L Inner Join \"Venda\" AS V On L.\"Id\" = V.\"LancamentoId\" " +
                "Inner Join \"Cliente\" AS C On V.\"ClienteId\" = C.\"Id\" " +
                "Inner Join \"Pessoa\" AS P On C.\"PessoaId\" = P.\"Id\" " +
                $"{whereTemp} " +
                "Group By C.\"Id\", P.\"Nome\", CASE WHEN P.\"Telefone\" IS NULL THEN '' ELSE P.\"Telefone\" END || " +
                "CASE WHEN P.\"Celular\" IS NULL THEN '' ELSE CASE WHEN P.\"Telefone\" Is NULL THEN '' ELSE ', ' END || P.\"Celular\" END Order By Sum(V.\"TotalLiquido\") Desc"
                , new { dataInicial = filtro.DataInicial, 
                    dataFinal = filtro.DataFinal, clienteId = clienteId }).ToList();

            return clientes;
        }

        public void InserirEfetivacao(VendaEfetivacao vendaEfetivacao)
        {
            _context.VendasEfetivacoes.Add(vendaEfetivacao);
        }

        public List<RelatorioVendaViewCommand> RelatorioVenda(FiltroVendaCommand filtro)
        {
            string where = "";
            string joinMarketplace = "";
            if (filtro.EmpresaId != 0)
            {
                where = " L.\"EmpresaId\" = @empresaId";
            }

            // With both dates the filter is an inclusive range. With only one date the range is
            // open on the other side.
            if (filtro.DataInicial.HasValue || filtro.DataFinal.HasValue)
            {
                if (filtro.DataInicial.HasValue && filtro.DataFinal.HasValue)
                {
                    where += " " + (where == "" ? "" : "And") + " L.\"DataLancamento\" Between @dataInicial And @dataFinal";
                }
                else if (filtro.DataInicial.HasValue)
                {
                    where += " " + (where == "" ? "" : "And") + " L.\"DataLancamento\" >= @dataInicial";
                }
                else
                {
                    where += " " + (where == "" ? "" : "And") + " L.\"DataLancamento\" <= @dataFinal";
                }
            }

            if (filtro.ClienteId.HasValue)
            {
                where += " " + (where == "" ? "" : "And") + " V.\"ClienteId\" = @clienteId";
            }
            if (filtro.ClienteCidadeId.HasValue)
            {
                where += " " + (where == "" ? "" : "And") + " PC.\"CidadeId\" = @clienteCidadeId";
            }
            if (filtro.FuncionarioId.HasValue)
            {
                where += " " + (where == "" ? "" : "And") + " V.\"FuncionarioId\" = @funcionarioId";
            }

            if(filtro.CanalVendaOrigem != ECanalVendaOrigem.Todos )
            {
                if (filtro.CanalVendaOrigem == ECanalVendaOrigem.Balcao)
                {
                    joinMarketplace = "LEFT JOIN \"VendaMarketPlace\" AS VM On V.\"Id\" = VM.\"VendaId\"";
                    where += " " + (where == "" ? "" : "And") + " VM.\"VendaId\" IS NULL";
                }
                else
                {
                    joinMarketplace = "INNER JOIN \"VendaMarketPlace\" AS VM On V.\"Id\" = VM.\"VendaId\"";
                }
            }
           
            var sql = $"SELECT V.\"Id\" AS VendaId, V.\"ClienteId\", PC.\"Nome\" AS ClienteNome, V.\"FuncionarioId\", " +
                $"PF.\"Nome\" AS FuncionarioNome, V.\"TotalProdutos\", V.\"TotalDesconto\", V.\"TotalAcrescimo\", " +
                $"V.\"TotalLiquido\", L.\"DataLancamento\", VO.\"Observacao\" " +
                $"FROM \"Venda\" AS V Inner Join \"Lancamento\" AS L On V.\"LancamentoId\" = L.\"Id\" Inner Join \"Cliente\" AS C On V.\"ClienteId\" = C.\"Id\" " +
                $"Inner Join \"Pessoa\" AS PC On C.\"PessoaId\" = PC.\"Id\" Inner Join \"Funcionario\" AS F On V.\"FuncionarioId\" = F.\"Id\" " +
                $"Inner Join \"Pessoa\" AS PF On F.\"PessoaId\" = PF.\"Id\" " +
                $"Left Join \"VendaObservacao\" AS VO On V.\"Id\" = VO.\"VendaId\" " +
                $"{joinMarketplace} " +
                $"{(where == "" ? "" : "WHERE " + where)} ORDER BY L.\"DataLancamento\"";

            // Parameters for filters left out of the SQL are not sent, because Dapper only binds
            // names that appear in the text.
            var vendas = _context.Connection().Query<RelatorioVendaViewCommand>(sql, new {empresaId = filtro.EmpresaId, dataInicial = filtro.DataInicial, dataFinal = filtro.DataFinal, 
                clienteId = filtro.ClienteId, funcionarioId = filtro.FuncionarioId, clienteCidadeId = filtro.ClienteCidadeId}).ToList();
            return vendas;
        }

        /// <summary>
        /// Remove attaches a detached item and marks it Deleted, so an item from
        /// RecuperarVendaItemPorId or RecuperarVendaItensPorVendaId can be passed directly.
        /// </summary>
        public void EliminarVendaItem(VendaItem item)
        {
            _context.VendasItens.Remove(item);
        }

        public void InserirVendaItem(VendaItem vendaItem)
        {
            _context.VendasItens.Add(vendaItem);
        }

        /// <summary>
        /// Single item read without tracking, or null when no item has this id. It carries no
        /// navigations.
        /// </summary>
        public VendaItem RecuperarVendaItemPorId(Guid id)
        {
            var vendaItem = _context.VendasItens
                .AsNoTracking()
                .Where(x => x.Id == id)
                .FirstOrDefault();

            return vendaItem;
        }

        /// <summary>
        /// Loads every slip of a sale's items with the item's note, the sale's launch entry, client
        /// person and sale note. Include(VendaItem) is repeated because each ThenInclude chain can
        /// follow only one branch from its starting point.
        /// </summary>
        public List<VendaItemFicha> RecuperarFichasPorVendaId(Guid vendaId)
        {
            var fichas = _context.VendaItemFichas
                .AsNoTracking()
                    .Include(x => x.VendaItem)
                    .ThenInclude(x => x.Observacao)
                    .Include(x => x.VendaItem)
                    .ThenInclude(x => x.Venda)
                    .ThenInclude(x => x.Lancamento)
                    .Include(x => x.VendaItem)
                    .ThenInclude(x => x.Venda)
                    .ThenInclude(x => x.Cliente)
                    .ThenInclude(x => x.Pessoa)
                    .Include(x => x.VendaItem)
                    .ThenInclude(x => x.Venda)
                    .ThenInclude(x => x.VendaObservacao)
                    .Where(x => x.VendaItem.VendaId == vendaId)
                    .ToList();
            return fichas;
        }

        public void InserirVendaItemFicha(VendaItemFicha vendaItemFicha)
        {
            _context.VendaItemFichas.Add(vendaItemFicha);
        }

        public VendaItemFicha RecuperarVendaItemFichaId(Guid vendaItemFichaId)
        {
            return _context.VendaItemFichas
                .AsNoTracking()
                .Where(x => x.Id == vendaItemFichaId)
                .FirstOrDefault();
        }

        /// <summary>
        /// Setting the state through Entry attaches a detached slip, so the instance from
        /// RecuperarVendaItemFichaId can be updated directly.
        /// </summary>
        public void AtualizarFicha(VendaItemFicha ficha)
        {
            _context.Entry(ficha).State = EntityState.Modified;
        }

        /// <summary>
        /// Optical prescription of a sale, read without tracking, or null when the sale has none.
        /// </summary>
        public VendaReceitaOptica RecuperarReceitaOpticaPorVendaId(Guid id)
        {
            var receita = _context.VendasReceitasOpticas
                .AsNoTracking()
                .Where(x => x.VendaId == id)
                .FirstOrDefault();

            return receita;
        }

        /// <summary>
        /// Plain items of a sale without navigations or ordering, read without tracking, so each
        /// one can be passed to AtualizarVendaItem or EliminarVendaItem.
        /// </summary>
        public List<VendaItem> RecuperarVendaItensPorVendaId(Guid vendaId)
        {
            var vendaItens = _context.VendasItens
                .AsNoTracking()
                .Where(x => x.VendaId == vendaId)
                .ToList();

            return vendaItens;
        }

        public void AtualizarVendaItem(VendaItem vendaItem)
        {
            _context.Entry(vendaItem).State = EntityState.Modified;
        }

        /// <summary>
        /// Per product and marketing referral, splits the quantity and net total of confirmed sales
        /// into counter and delivery parts, depending on whether a VendaEntrega row exists. Clients
        /// with no referral are grouped under 'NÃO INFORMADO'. Products outside the chosen group
        /// and sales whose client has no Cliente row are left out.
        /// </summary>
        public List<RelatorioEntregaProdutoCommand> RelatorioEntregaProduto(RelatorioEntregaProdutoFiltroCommand filtro)
        {
            var vendas = _context.Connection().Query<RelatorioEntregaProdutoCommand>("Select P.\"NomeProduto\", " +
                                "CASE WHEN CI.\"Indicacao\" IS NULL THEN 'NÃO INFORMADO' ELSE CI.\"Indicacao\" END AS Indicacao, " +
                                "Sum(VI.\"Quantidade\") AS Quantidade, SUM(VI.\"TotalLiquido\") AS TotalLiquido, " +
                                "SUM(CASE WHEN E.\"VendaId\" IS NULL THEN VI.\"Quantidade\" ELSE 0 END) AS QuantidadeBalcao, " +
                                "SUM(CASE WHEN E.\"VendaId\" IS NULL THEN VI.\"TotalLiquido\" ELSE 0 END) AS TotalLiquidoBalcao, " +
                                "SUM(CASE WHEN E.\"VendaId\" IS NULL THEN 0 ELSE VI.\"Quantidade\" END) AS QuantidadeEntrega, " +
                                "SUM(CASE WHEN E.\"VendaId\" IS NULL THEN 0 ELSE VI.\"TotalLiquido\" END) AS TotalLiquidoEntrega " +
                                "From \"Venda\" AS V Inner Join \"VendaEfetivacao\" AS VE On V.\"Id\" = VE.\"VendaId\" " +
                                "Inner Join \"Lancamento\" AS L On VE.\"LancamentoId\" = L.\"Id\" " +
                                "Inner Join \"VendaItem\" AS VI On V.\"Id\" = VI.\"VendaId\" " +
                                "Inner Join \"Produto\" AS P On VI.\"ProdutoId\" = P.\"Id\" " +
                                "Inner Join \"Cliente\" AS C On V.\"ClienteId\" = C.\"Id\" " +
                                "Left Join \"ClienteIndicacaoMarketing\" AS CI On C.\"IndicacaoMarketingId\" = CI.\"Id\" " +
                                "Left Join \"VendaEntrega\" AS E On V.\"Id\" = E.\"VendaId\" " +
                                "Where P.\"ProdutoGrupoId\" = @produtoGrupoId And L.\"DataLancamento\" Between @dataInicial And @dataFinal " +
                                "Group By P.\"NomeProduto\", CASE WHEN CI.\"Indicacao\" IS NULL THEN 'NÃO INFORMADO' ELSE CI.\"Indicacao\" END " +
                                "Order By P.\"NomeProduto\"", new { produtoGrupoId = filtro.ProdutoGrupoId, dataInicial = filtro.Periodo.DataInicial, dataFinal = filtro.Periodo.DataFinal.DataFinal() }).ToList();

            return vendas;
        }

        /// <summary>
        /// Payment totals per employee and month (MM/YYYY) for the confirmed sales of a company.
        /// Each FinanceiroValor type from 1 to 5 feeds its own column, and Total sums every value,
        /// whatever its type. The company condition is always present, so each optional condition
        /// starts with " And".
        /// </summary>
        public List<ResumoValoresVendaCommand> ResumoVendas(FiltroVendaCommand filtro)
        {
            string where = "";
            string joinMarketplace = "";

            if(filtro.DataInicial.HasValue  || filtro.DataFinal.HasValue)
            {
                if (filtro.DataInicial.HasValue && filtro.DataFinal.HasValue)
                {
                    where += " And L.\"DataLancamento\" Between @dataInicial And @dataFinal";
                }
                else if (filtro.DataInicial.HasValue)
                {
                    where += " And L.\"DataLancamento\" >= @dataInicial";
                } 
                else
                {
                    where += " And L.\"DataLancamento\" <= @dataFinal";
                }
            }

            if (filtro.ClienteId.HasValue)
            {
                where += " And V.\"ClienteId\" = @clienteId";
            }

            if (filtro.ClienteCidadeId.HasValue)
            {
                where += " And PC.\"CidadeId\" = @clienteCidadeId";
            }

            if (filtro.FuncionarioId.HasValue)
            {
                where += " And V.\"FuncionarioId\" = @funcionarioId";
            }

            // Same channel rule as RelatorioVenda. The join refers only to V, so its place before
            // the Lancamento join does not change the result.
            if (filtro.CanalVendaOrigem != ECanalVendaOrigem.Todos)
            {
                if (filtro.CanalVendaOrigem == ECanalVendaOrigem.Balcao)
                {
                    joinMarketplace = "LEFT JOIN \"VendaMarketPlace\" AS VM On V.\"Id\" = VM.\"VendaId\"";
                    where += " And VM.\"VendaId\" IS NULL";
                }
                else
                {
                    joinMarketplace = "INNER JOIN \"VendaMarketPlace\" AS VM On V.\"Id\" = VM.\"VendaId\"";
                }
            }

            // Sales without a Cliente or Pessoa row for the client are dropped by the inner joins,
            // even when no client filter is set.
            var valoresVendas = _context.Connection().Query<ResumoValoresVendaCommand>("Select FU.\"Id\" AS FuncionarioId, " +
                                $"TO_CHAR(L.\"DataLancamento\",'MM/YYYY') AS MesAno, P.\"Nome\", " +
                                "SUM(CASE WHEN FV.\"ValorEspecie\" = 1 THEN FV.\"Valor\" ELSE 0 END) AS Dinheiro, " +
                                "SUM(CASE WHEN FV.\"ValorEspecie\" = 2 THEN FV.\"Valor\" ELSE 0 END) AS Cheque, " +
                                "SUM(CASE WHEN FV.\"ValorEspecie\" = 3 THEN FV.\"Valor\" ELSE 0 END) AS Cartao, " +
                                "SUM(CASE WHEN FV.\"ValorEspecie\" = 4 THEN FV.\"Valor\" ELSE 0 END) AS Prazo, " +
                                "SUM(CASE WHEN FV.\"ValorEspecie\" = 5 THEN FV.\"Valor\" ELSE 0 END) AS Bancario, SUM(FV.\"Valor\") AS Total " +
                                "From \"Venda\" AS V Inner Join \"Funcionario\" AS FU On V.\"FuncionarioId\" = FU.\"Id\" " +
                                "Inner Join \"Pessoa\" AS P On FU.\"PessoaId\" = P.\"Id\" " +
                                "Inner Join \"Cliente\" AS C On V.\"ClienteId\" = C.\"Id\" " +
                                "Inner Join \"Pessoa\" AS PC On C.\"PessoaId\" = PC.\"Id\" " +
                                "Inner Join \"VendaEfetivacao\" AS VE On V.\"Id\" = VE.\"VendaId\" " +
                                $"{joinMarketplace} " +
                                "Inner Join \"Lancamento\" AS L On VE.\"LancamentoId\" = L.\"Id\" " +
                                "Inner Join \"Financeiro\" AS F On L.\"Id\" = F.\"LancamentoId\" " +
                                "Inner Join \"FinanceiroValor\" AS FV On F.\"Id\" = FV.\"FinanceiroId\" " +
                                "Where L.\"EmpresaId\" = @empresaId " + where + " " +
                                "Group By FU.\"Id\", P.\"Nome\", TO_CHAR(L.\"DataLancamento\",'MM/YYYY')",
                new { empresaId = filtro.EmpresaId, dataInicial = filtro.DataInicial, dataFinal = filtro.DataFinal,
                    clienteId = filtro.ClienteId, funcionarioId = filtro.FuncionarioId, clienteCidadeId = filtro.ClienteCidadeId }).ToList();

            return valoresVendas;
        }

        /// <summary>
        /// Confirmation row of a sale, read without tracking, or null when the sale is still
        /// pending.
        /// </summary>
        public VendaEfetivacao RecuperarEfetivacaoPorVendaId(Guid vendaId)
        {
            var vendaEfetivacao = _context.VendasEfetivacoes
                .AsNoTracking()
                .Where(x => x.VendaId == vendaId)
                .FirstOrDefault();

            return vendaEfetivacao;
        }

        /// <summary>
        /// Remove attaches a detached confirmation and marks it Deleted. Only this row is staged;
        /// its launch entry is not touched here.
        /// </summary>
        public void EliminarEfetivacao(VendaEfetivacao efetivacao)
        {
            _context.VendasEfetivacoes.Remove(efetivacao);
        }

        /// <summary>
        /// Ranks products by quantity sold over the period, using the sale's own launch date for
        /// every company. DescontoMedio is the percent off the gross total: a gross of 200 and a
        /// net of 180 give 10.00. NULLIF turns a zero gross into 0 instead of a division error.
        /// </summary>
        public List<RelatorioProdutoVendidoCommand> RelatorioProdutoVendidos(RelatorioProdutoVendidoFiltroCommand filtro)
        {
            string joinFornecedor = "";
            string whereFornecedor = "";
            // The supplier filter needs the FornecedorProduto join. Both strings are set together
            // for that reason.
            if (filtro.FornecedorId.HasValue)
            {
                whereFornecedor = " And PF.\"FornecedorId\" = @fornecedorId";
                joinFornecedor = " Inner Join \"FornecedorProduto\" AS PF On P.\"Id\" = PF.\"ProdutoId\"";
            }

            string where = whereFornecedor;
            if (filtro.ProdutoGrupoId.HasValue)
            {
                where += " And P.\"ProdutoGrupoId\" = @produtoGrupoId";
            }

            string sqlBase = $"SELECT P.\"Id\", P.\"CodigoProduto\", P.\"NomeProduto\", PG.\"NomeGrupo\", PS.\"NomeSubgrupo\", SUM(VI.\"Quantidade\") AS \"Quantidade\", " +
                $"Round(SUM(VI.\"TotalBruto\") / SUM(VI.\"Quantidade\"), 2) AS \"PrecoBruto\", " +
                $"Round(COALESCE((SUM(VI.\"TotalBruto\") - SUM(VI.\"TotalLiquido\")) / NULLIF(SUM(VI.\"TotalBruto\"), 0), 0) * 100, 2) AS \"DescontoMedio\", " +
                $"Round(SUM(VI.\"TotalLiquido\") / SUM(VI.\"Quantidade\"), 2) AS \"PrecoMedio\", Round(SUM(VI.\"TotalLiquido\"), 2) AS Total " +
                $"FROM \"Venda\" AS V Inner Join \"Lancamento\" AS L On V.\"LancamentoId\" = L.\"Id\" Inner Join \"VendaItem\" AS VI On V.\"Id\" = VI.\"VendaId\" " +
                $"Inner Join \"Produto\" AS P On VI.\"ProdutoId\" = P.\"Id\" Left Join \"ProdutoGrupo\" AS PG On P.\"ProdutoGrupoId\"= PG.\"Id\" " +
                $"Left Join \"ProdutoSubgrupo\" AS PS On P.\"ProdutoSubgrupoId\"= PS.\"Id\" {joinFornecedor} " +
                $"WHERE L.\"DataLancamento\" Between @dataInicial And @dataFinal{where} GROUP BY P.\"Id\", P.\"CodigoProduto\", P.\"NomeProduto\", " +
                $"PG.\"NomeGrupo\", PS.\"NomeSubgrupo\" " +
                $"ORDER BY SUM(VI.\"Quantidade\")";

            // MaisVendidos sorts by quantity from highest to lowest. Every other type sorts from
            // lowest to highest.
            if (filtro.Tipo == ETipoRelatorioProdutoVendido.MaisVendidos )
            {
                sqlBase += " DESC";
            }
            else
            {
                sqlBase += " ASC";
            }

            // A Limite of zero or less returns every product in the ranking.
            if(filtro.Limite > 0)
            {
                sqlBase += " LIMIT @limite";
            }

            var produtos = _context.Connection().Query<RelatorioProdutoVendidoCommand>(sqlBase
                , new { dataInicial = filtro.Periodo.DataInicial, dataFinal = filtro.Periodo.DataFinal.DataFinal(), 
                        fornecedorId = filtro.FornecedorId, produtoGrupoId = filtro.ProdutoGrupoId, limite = filtro.Limite }).ToList();

            return produtos;
        }
        #endregion

        #region Classes locais
        /// <summary>
        /// Row shape for QuantidadeProdutoVendidoCaixa. Dapper fills Total from the column aliased
        /// "Total".
        /// </summary>
        public class TResultDecimal
        {
            public decimal Total { get; set; }
        }
        #endregion

    }
}
