/*
 * Builds stock-test data: a fresh product in its own new group and unit, its current quantity as
 * read from the stock movement service, and an adjustment movement with a single product line.
 */
using DRAMEREL.ApplicationService.Interfaces.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Estoque
{
    /// <summary>
    /// A product of the test's own with no stock, its stock as the movement screen reads it, and
    /// movements of it.
    /// </summary>
    internal static class EstoqueDeTeste
    {
        public static Guid NovoProduto(BancoFixture fixture)
        {
            return ProdutosDeTeste.NovoProduto(fixture, ProdutosDeTeste.NovoGrupo(fixture), ProdutosDeTeste.NovaUnidade(fixture));
        }

        public static decimal Estoque(BancoFixture fixture, Guid produtoId)
        {
            var linhas = fixture.Consultar<IMovimentacaoEstoqueApplicationService, List<MovimentacaoEstoqueProdutoViewModel>>(s => s.EstoqueAtual());
            // Assert.Single fails if the product is missing from the rows or listed more than
            // once, so a new product with no stock must still appear once.
            return Assert.Single(linhas, x => x.ProdutoId == produtoId).Quantidade;
        }

        public static MovimentacaoEstoqueViewModel Movimentacao(EFiscalTipoOperacao operacao, Guid produtoId, decimal quantidade)
        {
            var movimentacao = new MovimentacaoEstoqueViewModel
            {
                MovimentacaoEstoqueGrupoId = MovimentacaoEstoqueGrupo.Factory.AcertoEstoqueId,
                Operacao = operacao,
                Observacao = "MOVIMENTAÇÃO DE TESTE"
            };
            // Only one line, at a fixed unit price of 10, so callers vary just the operation and
            // the quantity.
            movimentacao.Produtos.Add(new MovimentacaoEstoqueProdutoViewModel { ProdutoId = produtoId, Quantidade = quantidade, Preco = 10 });
            return movimentacao;
        }
    }
}
