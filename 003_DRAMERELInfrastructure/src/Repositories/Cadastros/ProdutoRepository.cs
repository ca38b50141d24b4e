/*
 * Stores and queries products through one shared EF Core context. Entity Framework queries load
 * product graphs untracked, while Dapper runs hand-written SQL on the context's connection for
 * searches, price lookups and movement history. The insert, update and remove methods only stage
 * changes in the context's change tracker and never save, so a caller must save the context after
 * them. ProcurarPorTexto turns free text into one of several WHERE clauses, and
 * RecuperarPorCodigoBarra reuses it before reloading the full entity through RecuperarPorId.
 * Scale-label codes depend on a company setting read through the injected company repository.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Include.Core.Helper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Specs;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ProdutoRepository : IProdutoRepository
    {
        /// <summary>
        /// Shared by every method: the entity sets and the connection handed to Dapper both come
        /// from it, so all work in this class runs on the same context instance.
        /// </summary>
        private DRAMERELContext _context;
        /// <summary>
        /// Used only to read the company's scale-label code length in RetornaCodigoProdutoBalanca.
        /// </summary>
        private IEmpresaRepository _empresaRepository;
        public ProdutoRepository(DRAMERELContext context, IEmpresaRepository empresaRepository)
        {
            _context = context;
            _empresaRepository = empresaRepository;
        }

        /// <summary>
        /// Setting the entry state to Modified attaches a detached entity and flags all of its
        /// scalar properties for update. Related collections are not affected by this call, so
        /// changes to them go through their own methods.
        /// </summary>
        public void Atualizar(Produto produto)
        {
            _context.Entry(produto).State = EntityState.Modified;
        }

        /// <summary>
        /// The entity is tracked as Added; the row is written only when the context is saved.
        /// </summary>
        public void Inserir(Produto produto)
        {
            _context.Produtos.Add(produto);
        }

        public IEnumerable<Produto> RecuperarNome(string nome)
        {
            // Loads untracked products with their stock rows and ingredient lines, each ingredient
            // with its own stock rows, filtered by the name spec.
            return _context.Produtos.AsNoTracking()
                .Include(x => x.Estoques)
                .Include(x => x.Ingredientes)
                .ThenInclude(x => x.Ingrediente)
                .ThenInclude(x => x.Estoques)
                .Where(ProdutoSpecs.RecuperarNome(nome))
                .ToList();
        }

        public Produto RecuperarPorId(Guid id)
        {
            // Loads the full untracked product graph (suppliers with their people, lots, price
            // tables, stock, ingredients, quantity prices). Returns null when no product matches
            // the id spec.
            return _context.Produtos.AsNoTracking().Include(x => x.Fornecedores).ThenInclude(x => x.Fornecedor).ThenInclude(x => x.Pessoa).Include(x => x.Lotes).Include(x => x.ProdutoTabelaPrecos).ThenInclude(x => x.TabelaPreco).Include(x => x.Estoques)
                .Include(x => x.Ingredientes).ThenInclude(x => x.Ingrediente).ThenInclude(x => x.Estoques).Include(x => x.Estoques).Include(x => x.PrecosPorQuantidade).Where(ProdutoSpecs.RecuperarPorId(id)).FirstOrDefault();
        }

        public IEnumerable<Produto> RecuperarTodos(ProdutoFiltroCommand filtro)
        {
            // The base query always compares Eliminado with the flag, so a listing shows either
            // deleted products or active ones, never both.
            var query = _context.Produtos.AsNoTracking()
                .Include(x => x.ProdutoGrupo)
                .Include(x => x.Fornecedores)
                .ThenInclude(x => x.Fornecedor)
                .ThenInclude(x => x.Pessoa)
                .Include(x => x.ProdutoTabelaPrecos)
                .ThenInclude(x => x.TabelaPreco)
                .Include(x => x.Estoques)
                .Include(x => x.Ingredientes)
                .ThenInclude(x => x.Ingrediente)
                .ThenInclude(x => x.Estoques)
                .Include(x => x.Estoques)
                .Where(x => x.Eliminado == filtro.ProdutosEliminados);

            // Each optional filter narrows the query with AND, and a null filter value leaves that
            // filter out.
            if (filtro.FornecedorId != null)
                query = query.Where(x => x.Fornecedores.Any(x => x.FornecedorId == filtro.FornecedorId));

            if (filtro.ProdutoGrupoId != null)
                query = query.Where(x => x.ProdutoGrupoId == filtro.ProdutoGrupoId);

            // The null check runs before the cast, so products without a subgroup are dropped
            // instead of failing the conversion. An empty id list disables this filter.
            if (filtro.ProdutoSubgrupoIds != null && filtro.ProdutoSubgrupoIds.Any())
                query = query.Where(x => x.ProdutoSubgrupoId != null && filtro.ProdutoSubgrupoIds.Contains((Guid)x.ProdutoSubgrupoId));

            if (filtro.ProdutoMarcaId != null)
                query = query.Where(x => x.ProdutoMarcaId == filtro.ProdutoMarcaId);

            // Matches on the parent of the product's group, so products from every child group of
            // that parent are returned.
            if (filtro.ProdutoGrupoPaiId != null)
                query = query.Where(x => x.ProdutoGrupo.ProdutoGrupoPaiId == filtro.ProdutoGrupoPaiId);

            if (filtro.ApenasProdutosBalanca == true)
                query = query.Where(x => x.BalancaIntegracao != EProdutoBalancaIntegracao.Nenhum);

            // Sorting, filtering and loading happen in one database round trip when ToList runs.
            return query.OrderBy(x => x.NomeProduto).ToList();
        }

        public void Eliminar(Produto produto)
        {
            _context.Produtos.Remove(produto);
        }

        public void Eliminar(Guid id)
        {
            // Loads the untracked graph first and hands it to Remove, which starts tracking it as
            // Deleted; the delete reaches the database only when the context is saved.
            Produto produto = RecuperarPorId(id);
            Eliminar(produto);
        }

        public IEnumerable<ProdutoBuscarCommand> ProcurarPorTexto(ProdutoProcuraFiltroCommand filtro)
        {
            string busca = filtro.Texto;
            // Default clause: name or SKU by LIKE. Choosing the reference field swaps it, but any
            // numeric-looking text below overwrites either choice.
            string campoBusca = "(P.\"NomeProduto\" Like @busca Or P.\"Sku\" like @busca)";

            if (filtro.CampoBusca == EProdutoBusca.Referencia)
            {
                campoBusca = "P.\"Referencia\" like @busca";
            }

            int codigo = 0;
            int codigoBalanca = 0;
            // The second test ignores the first character, so text also counts as a code when
            // everything after its first character passes IsNumeric.
            if (busca.IsNumeric(true) || (busca.Length > 1 && busca.Substring(1).IsNumeric(true)))
            {
                // Text of 13 or more characters is matched exactly, and its leading characters
                // decide which product column is tried besides CodigoBarra.
                if (busca.Length >= 13)
                {
                    if (busca.StartsWith("2"))
                    {
                        // A leading 2 takes the product code from the characters after the first,
                        // with a length set per company. For example, 2001234005678 with a length
                        // of 5 gives 00123, parsed as 123. A failed parse leaves codigoBalanca at
                        // 0.
                        Int32.TryParse(RetornaCodigoProdutoBalanca(busca, filtro.EmpresaId), out codigoBalanca);
                        // Only scale-integrated products can match on the extracted code, and the
                        // whole text is still tried as a barcode.
                        campoBusca = "((P.\"BalancaIntegracao\" <> 0 And P.\"BalancaCodigoProduto\" = @codigoBalanca) OR (P.\"CodigoBarra\" = @busca))";
                    }
                    else if (busca.StartsWith("900"))
                    {
                        // A leading 900 drops the last character and the first one, then parses
                        // the rest as CodigoProduto. For example, 9000000123457 becomes
                        // 00000012345, which is 12345.
                        campoBusca = "(P.\"CodigoProduto\" = @codigoProduto OR P.\"CodigoBarra\" = @busca)";
                        if (!Int32.TryParse(busca.Remove(busca.Length - 1).Substring(1), out codigo))
                        {
                            // A parse failure, such as a value too large for Int32, leaves the
                            // code at 0.
                            codigo = 0;
                        }
                    }
                    else
                        campoBusca = "(P.\"CodigoBarra\" = @busca OR P.\"Sku\" = @busca)";
                }
                else
                {
                    // Shorter numeric text is compared against the barcode, against the SKU with
                    // LIKE but no wildcard, and against CodigoProduto only when it parses as
                    // Int32. The closing parenthesis is added on both paths so the clause stays
                    // balanced.
                    campoBusca = "(P.\"CodigoBarra\" = @busca Or P.\"Sku\" like @busca";
                    if (Int32.TryParse(busca, out codigo))
                        campoBusca += " Or P.\"CodigoProduto\" = @codigoProduto)";
                    else campoBusca += ")";
                }
            }
            else if (busca.ToUpper().StartsWith("SKU"))
            {
                // An SKU prefix in any letter case is cut off along with surrounding spaces, so
                // sku 77 becomes 77, which is then matched exactly.
                busca = busca.Remove(0, 3).Trim();
                campoBusca = "P.\"Sku\" = @busca";
            }
            else
            {
                // Plain text becomes a prefix match. With the percentage option it becomes a
                // contains match across words: coca lata turns into coca lata% and then
                // %coca%lata%.
                busca += "%";
                if (filtro.BuscarProdutoPorcentagem)
                    busca = "%" + busca.Replace(" ", "%");
            }

            // The group filter is ANDed after the field clause; every clause with an OR is wrapped
            // in parentheses, which keeps its ORs grouped together.
            if (filtro.ProdutoGrupoId != null)
                campoBusca += " And P.\"ProdutoGrupoId\" = @produtoGrupoId";

            // PT is an inner join on the requested price table, so products without a price there
            // are not returned, and both PrecoVendaVista and PrecoVendaPrazo come from that one
            // row. PTV and PTP add the fixed Vista and Prazo table prices, which are null when
            // absent. The stock join is a left join, so stock and tax columns are null for
            // products without a row for the company.
            var sql = @"Select P.""Id"", P.""NomeProduto"", P.""CodigoBarra"", P.""Sku"", PE.""Tributo"", PE.""AliquotaIcms"", P.""PisCofinsCstVenda"", P.""PisCofinsNaturezaReceita"", P.""PisCofinsCstCompra"", PE.""Estoque"", PT.""PrecoVenda"" AS ""PrecoVendaVista"", PT.""PrecoVenda"" AS ""PrecoVendaPrazo"", PG.""PermiteLancarTotal"" AS ""LancarTotal"", PE.""PrecoCusto"", P.""CodigoAnp"", P.""BalancaIntegracao"", PG.""EditaPreco"", PE.""PrecoCompra"", P.""UnidadeId"", P.""Customizavel"", PG.""ReceitaOptica"", P.""CodigoProduto"", P.""CodigoAntigo"", P.""Ncm"", P.""Referencia"", PTV.""PrecoVenda"" AS PrecoTabelaVista, PTP.""PrecoVenda"" AS PrecoTabelaPrazo, P.""Imagem""
                            From ""Produto"" As P 
                            Inner Join ""ProdutoGrupo"" As PG On P.""ProdutoGrupoId"" = PG.""Id""
                            Inner Join ""ProdutoTabelaPreco"" AS PT On P.""Id"" = PT.""ProdutoId"" And PT.""TabelaPrecoId"" = @tabelaPrecoId
                            Left Join ""ProdutoTabelaPreco"" AS PTV On P.""Id"" = PTV.""ProdutoId"" And PTV.""TabelaPrecoId"" = @tabelaPrecoVistaId
                            Left Join ""ProdutoTabelaPreco"" AS PTP On P.""Id"" = PTP.""ProdutoId"" And PTP.""TabelaPrecoId"" = @tabelaPrecoPrazoId
                            Left Join ""ProdutosEstoques"" As PE On (P.""Id"" = PE.""ProdutoId"" And PE.""EmpresaId"" = " + filtro.EmpresaId + @") Where P.""Eliminado"" = @eliminado AND " + campoBusca + @" Order By P.""NomeProduto""";

            // Every parameter is passed even when the chosen clause does not use it. Dapper maps
            // the result columns to ProdutoBuscarCommand properties by name.
            return _context.Connection().Query<ProdutoBuscarCommand>(sql, new { busca, codigoProduto = codigo, codigoBalanca, tabelaPrecoId = filtro.TabelaPrecoId, tabelaPrecoVistaId = TabelaPreco.Factory.Vista.Id, tabelaPrecoPrazoId = TabelaPreco.Factory.Prazo.Id, eliminado = filtro.Eliminado, produtoGrupoId = filtro.ProdutoGrupoId }).ToList();
        }

        private string RetornaCodigoProdutoBalanca(string busca, byte empresaId)
        {
            // The company is read again on each call; its configured length decides how many
            // characters follow the leading one.
            Empresa empresa = _empresaRepository.RecuperarPorId(empresaId);
            // Substring throws when that length runs past the end of the text; with the caller's
            // 13-character minimum this needs a configured length above 12.
            return busca.Substring(1, empresa.TamanhoCodigoProdutoEtiquetaBalanca);
        }

        public ProdutoBuscarCommand ProcurarPorId(Guid id, byte empresaId)
        {
            // The price comes from the session's active table in LoginCache. A missing product, or
            // one without a price in that table, gives null from FirstOrDefault.
            var sql = @"Select P.""Id"", P.""NomeProduto"", P.""CodigoBarra"", P.""Sku"", PE.""Tributo"", PE.""AliquotaIcms"", P.""PisCofinsCstVenda"", P.""PisCofinsNaturezaReceita"", P.""PisCofinsCstCompra"", PE.""Estoque"", PT.""PrecoVenda"" AS ""PrecoVendaVista"", PT.""PrecoVenda"" AS ""PrecoVendaPrazo"", PG.""PermiteLancarTotal"" As ""LancarTotal"", PE.""PrecoCusto"", P.""CodigoAnp"", P.""BalancaIntegracao"", PG.""EditaPreco"", PE.""PrecoCompra"", P.""UnidadeId"", P.""Customizavel"", PG.""ReceitaOptica"", P.""CodigoProduto"", P.""CodigoAntigo"", P.""Ncm"", P.""Referencia"", PTV.""PrecoVenda"" AS PrecoTabelaVista, PTP.""PrecoVenda"" AS PrecoTabelaPrazo
                            From public.""Produto"" As P 
                            Inner Join public.""ProdutoGrupo"" AS PG On P.""ProdutoGrupoId"" = PG.""Id""
                            Inner Join ""ProdutoTabelaPreco"" AS PT On P.""Id"" = PT.""ProdutoId"" And PT.""TabelaPrecoId"" = '" + LoginCache.TabelaPrecoAtiva + @"'
                            Left Join ""ProdutoTabelaPreco"" AS PTV On P.""Id"" = PTV.""ProdutoId"" And PTV.""TabelaPrecoId"" = '" + TabelaPreco.Factory.Vista.Id + @"'
                            Left Join ""ProdutoTabelaPreco"" AS PTP On P.""Id"" = PTP.""ProdutoId"" And PTP.""TabelaPrecoId"" = '" + TabelaPreco.Factory.Prazo.Id + @"'
                            Left Join public.""ProdutosEstoques"" As PE On (P.""Id"" = PE.""ProdutoId"" And PE.""EmpresaId"" = " + empresaId.ToString() + @") Where P.""Id"" = @id";

            return _context.Connection().Query<ProdutoBuscarCommand>(sql, new { id }).FirstOrDefault();
        }

        public ProdutoBuscarCommand ProcurarPorId(Guid id, byte empresaId, Guid tabelaId)
        {
            // Same as the other overload, but with a price table chosen by the caller and the
            // Imagem column added.
            var sql = @"Select P.""Id"", P.""NomeProduto"", P.""CodigoBarra"", P.""Sku"", PE.""Tributo"", PE.""AliquotaIcms"", P.""PisCofinsCstVenda"", P.""PisCofinsNaturezaReceita"", P.""PisCofinsCstCompra"", PE.""Estoque"", PT.""PrecoVenda"" AS ""PrecoVendaVista"", PT.""PrecoVenda"" AS ""PrecoVendaPrazo"", PG.""PermiteLancarTotal"" As ""LancarTotal"", PE.""PrecoCusto"", P.""CodigoAnp"", P.""BalancaIntegracao"", PG.""EditaPreco"", PE.""PrecoCompra"", P.""UnidadeId"", P.""Customizavel"", PG.""ReceitaOptica"", P.""CodigoProduto"", P.""CodigoAntigo"", P.""Ncm"", P.""Referencia"", PTV.""PrecoVenda"" AS PrecoTabelaVista, PTP.""PrecoVenda"" AS PrecoTabelaPrazo, P.""Imagem""
                            From public.""Produto"" As P 
                            Inner Join public.""ProdutoGrupo"" AS PG On P.""ProdutoGrupoId"" = PG.""Id""
                            Inner Join ""ProdutoTabelaPreco"" AS PT On P.""Id"" = PT.""ProdutoId"" And PT.""TabelaPrecoId"" = '" + tabelaId + @"'
                            Left Join ""ProdutoTabelaPreco"" AS PTV On P.""Id"" = PTV.""ProdutoId"" And PTV.""TabelaPrecoId"" = '" + TabelaPreco.Factory.Vista.Id + @"'
                            Left Join ""ProdutoTabelaPreco"" AS PTP On P.""Id"" = PTP.""ProdutoId"" And PTP.""TabelaPrecoId"" = '" + TabelaPreco.Factory.Prazo.Id + @"'                            
                            Left Join public.""ProdutosEstoques"" As PE On (P.""Id"" = PE.""ProdutoId"" And PE.""EmpresaId"" = " + empresaId.ToString() + @") Where P.""Id"" = @id";

            return _context.Connection().Query<ProdutoBuscarCommand>(sql, new { id }).FirstOrDefault();
        }

        public void InserirEstoque(ProdutoEstoque produtoEstoque)
        {
            _context.ProdutosEstoques.Add(produtoEstoque);
        }

        /// <summary>
        /// Marks every column of the stock row as modified, attaching the row if it is detached.
        /// </summary>
        public void AtualizarEstoque(ProdutoEstoque estoque)
        {
            _context.Entry(estoque).State = EntityState.Modified;
        }

        public ProdutoEstoque RecuperarEstoquePorProdutoId(Guid produtoId, byte empresaId)
        {
            // Stock is kept per product and company; returns null if the product has no row for
            // that company.
            return _context.ProdutosEstoques.AsNoTracking().Where(x => x.ProdutoId == produtoId && x.EmpresaId == empresaId).FirstOrDefault();
        }

        public CompraProdutoFornecedorCodigo RecuperarPorCodigoProdutoFornecedor(string codigoProdutoFornecedor, Guid fornecedorId)
        {
            // Finds the supplier's own code for a product, with the product loaded; null when this
            // supplier has no such code.
            return _context.CompraProdutoFornecedorCodigos.AsNoTracking().Include(x => x.Produto).Where(x => x.CodigoProdutoFornecedor == codigoProdutoFornecedor && x.FornecedorId == fornecedorId).FirstOrDefault();
        }

        public Produto RecuperarPorCodigoBarra(string codigoBarra)
        {
            // Searches in name mode with the logged-in company's settings and active price table.
            // Numeric text takes the exact-match branches, while other text falls into the LIKE
            // branch, where prefix matches can return several products.
            var produtos = ProcurarPorTexto(new ProdutoProcuraFiltroCommand(codigoBarra, EProdutoBusca.NomeProduto, LoginCache.Empresa.Id, LoginCache.Empresa.BuscarProdutoPorcentagem, LoginCache.TabelaPrecoAtiva, false));
            // Zero or several matches give null, so an ambiguous code never selects a product.
            if (produtos.Count() != 1)
                return null;

            // The search row only holds summary columns, so the full graph is reloaded by id.
            return RecuperarPorId(produtos.First().Id);
        }

        public void InserirCodigoProdutoFornecedor(CompraProdutoFornecedorCodigo compraProdutoFornecedorCodigo)
        {
            _context.CompraProdutoFornecedorCodigos.Add(compraProdutoFornecedorCodigo);
        }

        public void AtualizarCodigoProdutoFornecedor(CompraProdutoFornecedorCodigo compraProdutoFornecedorCodigo)
        {
            _context.Entry(compraProdutoFornecedorCodigo).State = EntityState.Modified;
        }

        public void RemoverCodigoProdutoFornecedor(CompraProdutoFornecedorCodigo produtoVinculo)
        {
            _context.CompraProdutoFornecedorCodigos.Remove(produtoVinculo);
        }

        public List<ProdutoHistoricoOperacaoCommand> OperacoesVendasPorProdutoId(Guid produtoId, byte empresaId)
        {
            // The CASE leaves Historico empty for sales whose client id is the empty Guid and
            // otherwise uses the client's name. Because Cliente is an inner join, such a sale
            // appears only if a Cliente row with that id exists.
            Guid guidEmpty = Guid.Empty;
            // Tipo 1 and Operacao 1 tag every row as a sale. Rows join through Lancamento to the
            // user who posted them, and only that company's postings are kept.
            var sql = @"Select V.""Id"" As OperacaoId, L.""DataLancamento"", PU.""Nome"" AS Usuario, CASE WHEN V.""ClienteId"" = @guidEmpty THEN '' ELSE P.""Nome"" END AS Historico, 1 As Tipo, 1 AS Operacao, VI.""Quantidade"" FROM ""VendaItem"" AS VI Inner Join ""Venda"" AS V On VI.""VendaId"" = V.""Id"" Inner Join ""Cliente"" AS C On V.""ClienteId"" = C.""Id"" Inner Join ""Pessoa"" AS P On C.""PessoaId"" = P.""Id"" Inner Join ""Lancamento"" AS L On V.""LancamentoId"" = L.""Id"" Inner Join ""Usuario"" AS U On L.""UsuarioId"" = U.""Id"" Inner Join ""Funcionario"" AS FU On U.""FuncionarioId"" = FU.""Id"" Inner Join ""Pessoa"" AS PU On FU.""PessoaId"" = PU.""Id"" Where VI.""ProdutoId"" = @produtoId And L.""EmpresaId"" = @empresaId";

            return _context.Connection().Query<ProdutoHistoricoOperacaoCommand>(sql, new { guidEmpty, produtoId, empresaId }).ToList();
        }

        public List<ProdutoHistoricoOperacaoCommand> OperacoesComprasPorProdutoId(Guid produtoId, byte empresaId)
        {
            // Tipo 2 and Operacao 0 tag purchases. The quantity is converted by FracaoVenda and
            // rounded to 3 decimals, so 2 units with a fraction of 12 give 24. Historico is the
            // name of the purchase's Pessoa.
            var sql = @"Select C.""Id"" As OperacaoId, L.""DataLancamento"", PU.""Nome"" AS Usuario, P.""Nome"" AS Historico, 2 As Tipo, 0 AS Operacao, Round(CP.""FracaoVenda"" * CP.""Quantidade"", 3) AS Quantidade FROM ""CompraProduto"" AS CP Inner Join ""Compra"" AS C On CP.""CompraId"" = C.""Id"" Inner Join ""Pessoa"" AS P On C.""PessoaId"" = P.""Id"" Inner Join ""Lancamento"" AS L On C.""LancamentoId"" = L.""Id"" Inner Join ""Usuario"" AS U On L.""UsuarioId"" = U.""Id"" Inner Join ""Funcionario"" AS FU On U.""FuncionarioId"" = FU.""Id"" Inner Join ""Pessoa"" AS PU On FU.""PessoaId"" = PU.""Id"" Where CP.""ProdutoId"" = @produtoId And L.""EmpresaId"" = @empresaId";

            return _context.Connection().Query<ProdutoHistoricoOperacaoCommand>(sql, new { produtoId, empresaId }).ToList();
        }

        public List<ProdutoHistoricoOperacaoCommand> OperacoesMovimentacoesPorProdutoId(Guid produtoId, byte empresaId)
        {
            // Tipo 3 marks stock movements, with Operacao taken from each movement instead of
            // being fixed, and Historico is the movement group's name. All three history queries
            // return the same column set, so their rows can be merged into one list.
            var sql = @"Select M.""Id"" As OperacaoId, L.""DataLancamento"", PU.""Nome"" AS Usuario, MG.""NomeGrupo"" AS Historico, 3 As Tipo, M.""Operacao"", MP.""Quantidade"" FROM ""MovimentacaoEstoqueProduto"" AS MP Inner Join ""MovimentacaoEstoque"" AS M On MP.""MovimentacaoId"" = M.""Id"" Inner Join ""MovimentacaoEstoqueGrupo"" AS MG On M.""MovimentacaoGrupoId"" = MG.""Id"" Inner Join ""Lancamento"" AS L On M.""LancamentoId"" = L.""Id"" Inner Join ""Usuario"" AS U On L.""UsuarioId"" = U.""Id"" Inner Join ""Funcionario"" AS FU On U.""FuncionarioId"" = FU.""Id"" Inner Join ""Pessoa"" AS PU On FU.""PessoaId"" = PU.""Id"" Where MP.""ProdutoId"" = @produtoId And L.""EmpresaId"" = @empresaId";
            return _context.Connection().Query<ProdutoHistoricoOperacaoCommand>(sql, new { produtoId, empresaId }).ToList();
        }

        public List<ProdutoIngrediente> RecuperarIngredientesPorProdutoId(Guid id)
        {
            // Returns the ingredient lines of the produced product, without loading the ingredient
            // products themselves.
            return _context.ProdutosIngredientes.AsNoTracking()
                .Where(x => x.ProdutoProduzidoId == id)
                .ToList();
        }

        public void EliminarIngredienteProduto(ProdutoIngrediente ingrediente)
        {
            _context.ProdutosIngredientes.Remove(ingrediente);
        }

        public void InserirIngredienteProduto(ProdutoIngrediente ingrediente)
        {
            _context.ProdutosIngredientes.Add(ingrediente);
        }

        public void AtualizarIngredienteProduto(ProdutoIngrediente ingrediente)
        {
            _context.Entry(ingrediente).State = EntityState.Modified;
        }

        public List<ProdutoBalancaCommand> ProdutosBalanca(byte empresaId)
        {            
            // The filter runs in the database, then ToList loads products with their prices and
            // info rows so the projection and sort run in memory. The price falls back to 0
            // without a Vista price row. The nutritional code falls back to 0 when there is no
            // linked id, and the extra code when the id or the loaded row is missing.
            var itens = _context.Produtos.AsNoTracking()
                .Include(X => X.ProdutoTabelaPrecos)
                .Include(x => x.Estoques)
                .Include(x => x.ProdutoInformacaoNutricional)
                .Include(x => x.ProdutoInformacaoExtra)
                .Where(x => x.Eliminado == false && x.BalancaIntegracao != EProdutoBalancaIntegracao.Nenhum).ToList()
                .Select(x => new ProdutoBalancaCommand(x.Id, x.ProdutoGrupoId, x.CodigoBarra, x.BalancaCodigoProduto, x.NomeProduto, x.BalancaIntegracao, x.BalancaDiasVencimento, x.ProdutoTabelaPrecos.Where(e => e.TabelaPrecoId == TabelaPreco.Factory.Vista.Id).FirstOrDefault()?.PrecoVenda ?? 0, x.ProdutoInformacaoNutricionalId != null ? x.ProdutoInformacaoNutricional.CodigoNutricional : 0, (x.ProdutoInformacaoExtraId != null && x.ProdutoInformacaoExtra != null) ? x.ProdutoInformacaoExtra.CodigoExtra : 0))
                .OrderBy(x => x.NomeProduto);

            return itens.ToList();
        }

        public List<ProdutoBuscarCommand> ProcurarPorProdutoGrupoId(Guid produtoGrupoId, byte empresaId)
        {
            // Both price columns show the Vista table price. Because the PE conditions sit in
            // WHERE, products with no stock row for the company are dropped, leaving only active
            // resale products that have a Vista price. PrecoTabelaVista and PrecoTabelaPrazo are
            // not selected, so those properties keep their defaults.
            var sql = $"Select P.\"Id\", P.\"NomeProduto\", P.\"CodigoBarra\", P.\"Sku\", PE.\"Tributo\", PE.\"AliquotaIcms\", P.\"PisCofinsCstVenda\", P.\"PisCofinsNaturezaReceita\", P.\"PisCofinsCstCompra\", PE.\"Estoque\", PT.\"PrecoVenda\" AS \"PrecoVendaVista\", PT.\"PrecoVenda\" AS\"PrecoVendaPrazo\", PG.\"PermiteLancarTotal\" AS \"LancarTotal\", PE.\"PrecoCusto\", P.\"CodigoAnp\", P.\"BalancaIntegracao\", PG.\"EditaPreco\", PE.\"PrecoCompra\", P.\"UnidadeId\", P.\"Customizavel\", PG.\"ReceitaOptica\", P.\"CodigoProduto\", P.\"CodigoAntigo\", P.\"Ncm\", P.\"Referencia\", P.\"Imagem\"\r\n" +
                            $"From \"Produto\" As P \r\n" +
                            $"Inner Join \"ProdutoTabelaPreco\" AS PT On P.\"Id\" = PT.\"ProdutoId\" And PT.\"TabelaPrecoId\" = '{TabelaPreco.Factory.Vista.Id.ToString()}'\r\n" +
                            $"Inner Join \"ProdutoGrupo\" As PG On P.\"ProdutoGrupoId\" = PG.\"Id\"\r\n" +
                            $"Left Join \"ProdutosEstoques\" As PE On (P.\"Id\" = PE.\"ProdutoId\" And PE.\"EmpresaId\" = {empresaId}) Where P.\"ProdutoGrupoId\" = @produtoGrupoId And PE.\"Ativo\" = 'true' And P.\"Eliminado\" = 'false' And PE.\"ProdutoRevenda\" = 'true' Order By P.\"NomeProduto\"";

            return _context.Connection().Query<ProdutoBuscarCommand>(sql, new { produtoGrupoId }).ToList();
        }

        public List<ProdutoBuscarCommand> ProcurarPorFavoritos(byte empresaId)
        {
            // Same shape as the group query, but it needs a stock row marked Favorito for the
            // company and checks only Eliminado on the product.
            var sql = $"Select P.\"Id\", P.\"NomeProduto\", P.\"CodigoBarra\", P.\"Sku\", PE.\"Tributo\", PE.\"AliquotaIcms\", P.\"PisCofinsCstVenda\", P.\"PisCofinsNaturezaReceita\", P.\"PisCofinsCstCompra\", PE.\"Estoque\", PT.\"PrecoVenda\" AS \"PrecoVendaVista\", PT.\"PrecoVenda\" AS\"PrecoVendaPrazo\", PG.\"PermiteLancarTotal\" AS \"LancarTotal\", PE.\"PrecoCusto\", P.\"CodigoAnp\", P.\"BalancaIntegracao\", PG.\"EditaPreco\", PE.\"PrecoCompra\", P.\"UnidadeId\", P.\"Customizavel\", PG.\"ReceitaOptica\", P.\"CodigoProduto\", P.\"CodigoAntigo\", P.\"Ncm\", P.\"Referencia\", P.\"Imagem\"\r\n" +
                            $"From \"Produto\" As P \r\n" +
                            $"Inner Join \"ProdutoTabelaPreco\" AS PT On P.\"Id\" = PT.\"ProdutoId\" And PT.\"TabelaPrecoId\" = '{TabelaPreco.Factory.Vista.Id.ToString()}'\r\n" +
                            $"Inner Join \"ProdutoGrupo\" As PG On P.\"ProdutoGrupoId\" = PG.\"Id\"\r\n" +
                            $"Left Join \"ProdutosEstoques\" As PE On (P.\"Id\" = PE.\"ProdutoId\" And PE.\"EmpresaId\" = {empresaId}) Where P.\"Eliminado\" = 'false' And PE.\"Favorito\" = 'true' Order By P.\"NomeProduto\"";

            return _context.Connection().Query<ProdutoBuscarCommand>(sql).ToList();
        }

        public List<ProdutoPrecoQuantidade> RecuperarPrecoPorQuantidade(Guid produtoId, byte empresaId)
        {
            // Quantity prices are kept per company; the result is an empty list when none exist.
            return _context.ProdutosPrecosQuantidade.AsNoTracking()
                .Where(x => x.ProdutoId == produtoId && x.EmpresaId == empresaId)
                .ToList();
        }

        public void InserirPrecoQuantidade(ProdutoPrecoQuantidade produtoPrecoQuantidade)
        {
            _context.ProdutosPrecosQuantidade.Add(produtoPrecoQuantidade);
        }

        public void AlterarPrecoQuantidade(ProdutoPrecoQuantidade produtoPrecoQuantidade)
        {
            _context.Entry(produtoPrecoQuantidade).State = EntityState.Modified;
        }

        public void EliminarPrecoQuantidade(ProdutoPrecoQuantidade precoQuantidade)
        {
            _context.ProdutosPrecosQuantidade.Remove(precoQuantidade);
        }

        public void InserirProdutoTabelaPreco(ProdutoTabelaPreco produtoTabelaPreco)
        {
            _context.ProdutosTabelaPrecos.Add(produtoTabelaPreco);
        }

        public ProdutoTabelaPreco RecuperarProdutoTabelaPrecoPorId(Guid propdutoId, Guid tabelaPrecoId)
        {
            // Null when the product has no price in that table.
            return _context.ProdutosTabelaPrecos.AsNoTracking().Where(x => x.ProdutoId == propdutoId && x.TabelaPrecoId == tabelaPrecoId).FirstOrDefault();
        }

        public void AtualizarProdutoTabelaPreco(ProdutoTabelaPreco tabela)
        {
            _context.Entry(tabela).State = EntityState.Modified;
        }

        public IEnumerable<ProdutoEstoque> RecuperarEstoquesPorTipoCustoBaseId(Guid tipoCustoBaseId)
        {
            // Returns stock rows from all companies for products using the given cost base, each
            // with its product loaded.
            return _context.ProdutosEstoques.AsNoTracking().Include(x => x.Produto).Where(x => x.Produto.TipoCustoBaseId == tipoCustoBaseId).ToList();
        }

        public List<ProdutoEstoque> RecuperarEstoquesPorEmpresaId(byte empresaId)
        {
            // Excludes deleted products, and each row carries its product and that product's
            // group.
            var query = _context.ProdutosEstoques.AsNoTracking().Include(x => x.Produto).ThenInclude(x => x.ProdutoGrupo).Where(x => x.Produto.Eliminado == false && x.EmpresaId == empresaId).ToList();
            return query;
        }

        public List<Produto> RelatorioTabelaPreco(TabelaPrecoFiltroCommand filtro)
        {
            // Loads every active product with group and stock into memory, tracked by the context,
            // before filtering; the group filters then run in memory.
            var itens = _context.Produtos.Include(x => x.ProdutoGrupo).Include(x => x.Estoques).Where(x => x.Eliminado == false).ToList();

            if (filtro.ProdutoGrupoId != null)
                itens = itens.Where(x => x.ProdutoGrupoId == filtro.ProdutoGrupoId).ToList();

            if (filtro.ProdutoGrupoPaiId != null)
                itens = itens.Where(x => x.ProdutoGrupo.ProdutoGrupoPaiId == filtro.ProdutoGrupoPaiId).ToList();

            return itens.OrderBy(x => x.NomeProduto).ToList();
        }

        public ProdutoLote RecuperarLotePorId(Guid id)
        {
            return _context.ProdutosLotes.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public IEnumerable<ProdutoLote> RecuperarLotesPorProdutoId(Guid produtoId)
        {
            // Not materialized: the query runs each time the result is enumerated and needs the
            // context to still be alive. Archived lots are left out.
            return _context.ProdutosLotes.AsNoTracking().Where(x => x.ProdutoId == produtoId && x.Arquivado == false);
        }

        public void InserirLote(ProdutoLote lote)
        {
            _context.ProdutosLotes.Add(lote);
        }

        public void AtualizarLote(ProdutoLote lote)
        {
            _context.Entry(lote).State = EntityState.Modified;
        }

        public int? UltimoCodigoBalanca()
        {
            try
            {
                // Highest scale code among active scale-integrated products. Any exception from
                // the query is caught and 0 is returned instead.
                return _context.Produtos.Where(x => x.Eliminado == false && x.BalancaIntegracao != EProdutoBalancaIntegracao.Nenhum).Select(x => x.BalancaCodigoProduto).Max();
            }
            catch
            {
                return 0;
            }
        }

        public List<ProdutoTabelaPreco> RecuperarProdutoTabelaPrecosPorProdutoId(Guid produtoId)
        {
            // Returns all price-table rows of the product, each with its table loaded.
            return _context.ProdutosTabelaPrecos.AsNoTracking()
                .Include(x => x.TabelaPreco)
                .Where(x => x.ProdutoId == produtoId)
                .ToList();
        }

        public List<ProdutoLote> RecuperarLotes()
        {
            // Returns open lots of every product, soonest expiry first.
            return _context.ProdutosLotes.AsNoTracking().Include(x => x.Produto).Where(x => x.Arquivado == false).OrderBy(x => x.DataVencimento).ToList();
        }

        public ProdutoLote RecuperarLotePorProdutoIdNumeroLote(Guid produtoId, string numeroLote)
        {
            // Archived lots are included here, unlike in the lot listings.
            return _context.ProdutosLotes.AsNoTracking().Where(x => x.ProdutoId == produtoId && x.NumeroLote == numeroLote).FirstOrDefault();
        }

        public List<ClientePrecoEspecial> RecuperarPrecosEspeciaisPorProdutoId(Guid produtoId)
        {
            return _context.ClientesPrecosEspeciais.AsNoTracking().Where(x => x.ProdutoId == produtoId).ToList();
        }

        public ClientePrecoEspecial RecuperarPrecoEspecial(Guid clienteId, Guid produtoId)
        {
            // Null when no special price exists for that client and product.
            return _context.ClientesPrecosEspeciais.AsNoTracking().Where(x => x.ClienteId == clienteId && x.ProdutoId == produtoId).FirstOrDefault();
        }

        public void EliminarPrecoEspecial(ClientePrecoEspecial preco)
        {
            _context.ClientesPrecosEspeciais.Remove(preco);
        }

        public void InserirPrecoEspecial(ClientePrecoEspecial clientePrecoEspecial)
        {
            _context.ClientesPrecosEspeciais.Add(clientePrecoEspecial);
        }

        public void AtualizarPrecoEspecial(ClientePrecoEspecial clientePrecoEspecial)
        {
            _context.Entry(clientePrecoEspecial).State = EntityState.Modified;
        }

        public IEnumerable<Produto> RecuperarPorGrupoSubgrupo(List<Guid> produtoGrupoIds, List<Guid> produtoSubgrupoId)
        {
            var query = _context.Produtos.AsNoTracking()
                .Include(x => x.ProdutoGrupo)
                .Include(x => x.ProdutoTabelaPrecos)
                .ThenInclude(x => x.TabelaPreco)
                .Include(x => x.Estoques)
                .Include(x => x.Ingredientes)
                .ThenInclude(x => x.Ingrediente)
                .Include(x => x.Estoques)
                .Where(x => x.Eliminado == false);

            // An empty group or subgroup list disables that filter; when both have ids they
            // combine with AND.
            if (produtoGrupoIds.Any()) query = query.Where(x => produtoGrupoIds.Contains(x.ProdutoGrupoId));

            // The null check comes before the cast, so products without a subgroup are excluded
            // rather than converted.
            if (produtoSubgrupoId.Any()) query = query.Where(x => x.ProdutoSubgrupoId != null && produtoSubgrupoId.Contains((Guid)x.ProdutoSubgrupoId));

            return query.OrderBy(x => x.NomeProduto).ToList();
        }

        public bool PertenceAoFiltro(Guid produtoId, Guid? fornecedorId, Guid? produtoMarcaId, Guid? produtoGrupoId, List<Guid> subgruposIds)
        {
            // Returns true without querying when supplier, brand and group are all null, even if
            // subgroups are given, so a subgroup list alone never excludes a product.
            if (fornecedorId == null && produtoGrupoId == null && produtoMarcaId == null)
                return true;

            var sql = $"SELECT P.\"Id\" FROM \"Produto\" AS P";
            var where = $" WHERE P.\"Id\" = @produtoId";

            if (fornecedorId != null)
            {
                // The supplier join is added only for a supplier filter; the product passes if any
                // of its supplier links matches.
                sql += $" INNER JOIN \"FornecedorProduto\" AS PF On P.\"Id\" = PF.\"ProdutoId\"";
                where += $" And PF.\"FornecedorId\" = @fornecedorId";
            }

            if (produtoMarcaId != null)
                where += $" And P.\"ProdutoMarcaId\" = @produtoMarcaId";

            if (produtoGrupoId != null)
                where += $" And P.\"ProdutoGrupoId\" = @produtoGrupoId";

            if (subgruposIds.Any())
            {
                where += $" And P.\"ProdutoSubgrupoId\" IN (";
                // Ids are written into the IN list as quoted text. The loop leaves a trailing
                // comma and space that Remove cuts off, so ids A and B give IN ('A', 'B').
                foreach (Guid id in subgruposIds)
                {
                    where += $"'{id.ToString()}', ";
                }
                where = where.Remove(where.Length - 2);
                where += ")";
            }

            // True when the product row survives every added condition. All parameters are passed,
            // but each is referenced only when its condition was appended.
            return _context.Connection().Query<Guid>(sql + where, new { produtoId, fornecedorId, produtoMarcaId, produtoGrupoId }).Any();
        }

        public List<ProdutoEstoqueAlteracaoCusto> RecuperarHistoricoAlteracaoCusto(Guid produtoEstoqueId)
        {
            // Cost changes of one stock row, with the posting user's chain down to the person's
            // name loaded, newest posting first.
            return _context.ProdutosEstoquesAlteracoesCustos.AsNoTracking()
                .Include(x => x.Lancamento).ThenInclude(x => x.Usuario).ThenInclude(x => x.Funcionario).ThenInclude(x => x.Pessoa)
                .Where(x => x.ProdutoEstoqueId == produtoEstoqueId).OrderByDescending(x => x.Lancamento.DataLancamento).ToList();
        }
    }
}
