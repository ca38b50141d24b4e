/*
 * Declares the persistence contract for products and the records that hang off a product: stock
 * per company, lots, supplier product codes, price-table rows, quantity prices, ingredients,
 * per-client special prices and cost-change history. Reads return either domain entities or
 * command objects shaped for searches and views. Writes take the entity to insert, update or
 * delete. Most stock, price and history queries take a byte company id next to the product Guid,
 * so callers must supply both.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleCompra.Entities;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
    public interface IProdutoRepository
    {
        IEnumerable<Produto> RecuperarTodos(ProdutoFiltroCommand filtro);
        /// <summary>
        /// Both arguments are lists, so one call can filter by several groups and several subgroups
        /// at once.
        /// </summary>
        IEnumerable<Produto> RecuperarPorGrupoSubgrupo(List<Guid> produtoGrupoIds, List<Guid> produtoSubgrupoId);
        Produto RecuperarPorId(Guid id);
        IEnumerable<Produto> RecuperarNome(string nome);
        IEnumerable<ProdutoBuscarCommand> ProcurarPorTexto(ProdutoProcuraFiltroCommand filtro);
        /// <summary>
        /// This overload takes only the product and the company; the next one adds a price table
        /// Guid to narrow the same lookup to that table.
        /// </summary>
        ProdutoBuscarCommand ProcurarPorId(Guid id, byte empresaId);
        ProdutoBuscarCommand ProcurarPorId(Guid id, byte empresaId, Guid tabelaId);
        void Inserir(Produto produto);
        void Atualizar(Produto produto);
        /// <summary>
        /// Delete has two overloads: one takes the loaded entity, the other only its Guid.
        /// </summary>
        void Eliminar(Produto produto);
        void Eliminar(Guid id);
        void InserirEstoque(ProdutoEstoque estoque);
        void AtualizarEstoque(ProdutoEstoque estoque);
        ProdutoLote RecuperarLotePorId(Guid id);
        IEnumerable<ProdutoLote> RecuperarLotesPorProdutoId(Guid id);
        void InserirLote(ProdutoLote lote);
        void AtualizarLote(ProdutoLote lote);
        /// <summary>
        /// The byte company id chooses which company's stock record is returned for the product.
        /// </summary>
        ProdutoEstoque RecuperarEstoquePorProdutoId(Guid produtoId, Byte empresaId);
        List<ProdutoBalancaCommand> ProdutosBalanca(byte empresaId);
        /// <summary>
        /// The supplier's own code string is looked up together with the supplier Guid, so the same
        /// code under two suppliers gives two separate lookups.
        /// </summary>
        CompraProdutoFornecedorCodigo RecuperarPorCodigoProdutoFornecedor(string codigoProdutoFornecedor, Guid fornecedorId);
        Produto RecuperarPorCodigoBarra(string codigoBarra);
        void InserirCodigoProdutoFornecedor(CompraProdutoFornecedorCodigo compraProdutoFornecedorCodigo);
        void AtualizarCodigoProdutoFornecedor(CompraProdutoFornecedorCodigo compraProdutoFornecedorCodigo);
        void RemoverCodigoProdutoFornecedor(CompraProdutoFornecedorCodigo produtoVinculo);
        /// <summary>
        /// Sales, purchase and movement history all return ProdutoHistoricoOperacaoCommand rows for
        /// one product and company, so their results share one row type.
        /// </summary>
        List<ProdutoHistoricoOperacaoCommand> OperacoesVendasPorProdutoId(Guid produtoId, byte empresaId);
        void InserirProdutoTabelaPreco(ProdutoTabelaPreco produtoTabelaPreco);
        List<ProdutoHistoricoOperacaoCommand> OperacoesComprasPorProdutoId(Guid produtoId, byte empresaId);
        List<ProdutoHistoricoOperacaoCommand> OperacoesMovimentacoesPorProdutoId(Guid produtoId, byte empresaId);
        List<ProdutoIngrediente> RecuperarIngredientesPorProdutoId(Guid id);
        void EliminarIngredienteProduto(ProdutoIngrediente ingrediente);
        void InserirIngredienteProduto(ProdutoIngrediente ingrediente);
        void AtualizarIngredienteProduto(ProdutoIngrediente ingrediente);
        List<ProdutoBuscarCommand> ProcurarPorProdutoGrupoId(Guid produtoGrupoId, byte id);
        List<ProdutoBuscarCommand> ProcurarPorFavoritos(byte empresaId);
        List<ProdutoPrecoQuantidade> RecuperarPrecoPorQuantidade(Guid produtoId, byte empresaId);
        void InserirPrecoQuantidade(ProdutoPrecoQuantidade produtoPrecoQuantidade);
        void AlterarPrecoQuantidade(ProdutoPrecoQuantidade produtoPrecoQuantidade);
        void EliminarPrecoQuantidade(ProdutoPrecoQuantidade precoQuantidade);
        ProdutoTabelaPreco RecuperarProdutoTabelaPrecoPorId(Guid id, Guid tabelaPrecoId);
        void AtualizarProdutoTabelaPreco(ProdutoTabelaPreco tabela);
        /// <summary>
        /// Returns the stock records linked to a base cost type Guid, not to a product.
        /// </summary>
        IEnumerable<ProdutoEstoque> RecuperarEstoquesPorTipoCustoBaseId(Guid id);
        List<ProdutoEstoque> RecuperarEstoquesPorEmpresaId(Byte empresaId);
        List<Produto> RelatorioTabelaPreco(TabelaPrecoFiltroCommand filtro);
        /// <summary>
        /// The return type is int?, so callers must check for a missing value before using the
        /// code.
        /// </summary>
        int? UltimoCodigoBalanca();
        List<ProdutoTabelaPreco> RecuperarProdutoTabelaPrecosPorProdutoId(Guid produtoId);
        List<ProdutoLote> RecuperarLotes();
        ProdutoLote RecuperarLotePorProdutoIdNumeroLote(Guid produtoId, string numeroLote);
        List<ClientePrecoEspecial> RecuperarPrecosEspeciaisPorProdutoId(Guid produtoId);
        ClientePrecoEspecial RecuperarPrecoEspecial(Guid clienteId, Guid produtoId);
        void EliminarPrecoEspecial(ClientePrecoEspecial preco);
        void InserirPrecoEspecial(ClientePrecoEspecial clientePrecoEspecial);
        void AtualizarPrecoEspecial(ClientePrecoEspecial clientePrecoEspecial);
        /// <summary>
        /// Supplier, brand and group ids are nullable and subgroups come as a list, so each
        /// criterion can be left out; the bool says whether the product matches what was given.
        /// </summary>
        bool PertenceAoFiltro(Guid produtoId, Guid? fornecedorId, Guid? produtoMarcaId, Guid? produtoGrupoId, List<Guid> subgruposIds);
        /// <summary>
        /// Cost-change history is keyed by the ProdutoEstoque id, not by the product id.
        /// </summary>
        List<ProdutoEstoqueAlteracaoCusto> RecuperarHistoricoAlteracaoCusto(Guid produtoEstoqueId);
    }
}
