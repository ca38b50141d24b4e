using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Estoque
{
    /// <summary>
    /// A product of the test's own (its unit and group too, cost 10, no stock), its stock as the
    /// movement screen reads it, and movements of it.
    /// </summary>
    internal static class EstoqueDeTeste
    {
        /// <summary>
        /// The notifications of a call as text, so that a failed Assert.Empty shows them.
        /// </summary>
        public static IEnumerable<string> Textos(this List<DomainNotification> notificacoes) => notificacoes.Select(x => $"{x.Key}: {x.Value}");

        public static string Sufixo() => Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();

        public static Guid NovoProduto(BancoFixture fixture)
        {
            // No service of units is in this part: the unit goes straight to its command.
            var unidadeId = "E" + Sufixo();
            Assert.Empty(fixture.Executar<IBus>(b => b.SendCommand(new InserirUnidadeCommand(unidadeId, "UNIDADE DE TESTE", 1))).Textos());

            var grupo = new ProdutoGrupoViewModel { NomeGrupo = "GRUPO ESTOQUE " + Sufixo() };
            Assert.Empty(fixture.Executar<IProdutoGrupoApplicationService>(s => s.Inserir(grupo)).Textos());

            var produto = new ProdutoViewModel
            {
                NomeProduto = "PRODUTO ESTOQUE " + Sufixo(),
                ProdutoGrupoId = grupo.Id,
                UnidadeId = unidadeId,
                Ncm = "22021000",
                PisCofinsCstVenda = EFiscalCstPisCofinsSaida.TributadoAliquotaBasica,
                PisCofinsCstCompra = EFiscalCstPisCofinsEntrada.CreditoReceitaTributadaMercadoInterno,
                Estoque = new ProdutoEstoqueViewModel
                {
                    Tributo = EFiscalTributo.Tributado,
                    AliquotaIcms = 17,
                    PrecoCompra = 10,
                    PrecoCusto = 10,
                    Lucro = 50,
                    PrecoVendaVista = 15,
                    PrecoVendaPrazo = 15,
                    ProdutoRevenda = true,
                    Ativo = true
                }
            };
            produto.TabelaPreco.Add(new ProdutoTabelaPrecoValorViewModel { TabelaPrecoId = TabelaPreco.Factory.Vista.Id, Lucro = 50, PrecoVenda = 15 });

            Assert.Empty(fixture.Executar<IProdutoApplicationService>(s => s.Inserir(produto)).Textos());
            return produto.Id;
        }

        public static decimal Estoque(BancoFixture fixture, Guid produtoId)
        {
            var linhas = fixture.Consultar<IMovimentacaoEstoqueApplicationService, List<MovimentacaoEstoqueProdutoViewModel>>(s => s.EstoqueAtual());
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
            movimentacao.Produtos.Add(new MovimentacaoEstoqueProdutoViewModel { ProdutoId = produtoId, Quantidade = quantidade, Preco = 10 });
            return movimentacao;
        }
    }
}
