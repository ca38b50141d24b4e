/*
 * Exercises the ticket service against the shared database fixture, each test opening its own
 * pending ticket through NovaComanda and then driving it with insert, operation, sale, rename,
 * elimination or prepayment calls. Commands go through Executar, which turns the service's
 * notifications into texts, so an empty list means the call was accepted; reads go through
 * Consultar. Balances follow from new products pricing each unit at 15, as the 45 for three units
 * shows. Kitchen printing is checked by linking a printer to product groups and building print
 * jobs for a ticket that is never stored.
 */
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Pedido.Commands.Comanda;
using DRAMEREL.Domain.Pedido.Enums;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;
using static DRAMEREL.Tests.Vendas.VendasDeTeste;

namespace DRAMEREL.Tests.Vendas
{
    /// <summary>
    /// Order tickets (IComandaApplicationService): operations, kitchen printers per group, prepayments.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ComandaTests
    {
        private readonly BancoFixture _fixture;

        public ComandaTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Returns the notification texts raised by the call; tests assert an empty list for
        /// success or search it for an expected message.
        /// </summary>
        private List<string> Executar(Action<IComandaApplicationService> chamada) => _fixture.Executar(chamada).Textos().ToList();

        private T Consultar<T>(Func<IComandaApplicationService, T> consulta) => _fixture.Consultar(consulta);

        /// <summary>
        /// No price is set here, so the ticket values each item from its product.
        /// </summary>
        private static ComandaOperacaoItemViewModel ItemComanda(Guid produtoId, decimal quantidade) => new ComandaOperacaoItemViewModel { ProdutoId = produtoId, Quantidade = quantidade };

        /// <summary>
        /// A ticket opened with the given items; its pending row.
        /// </summary>
        private ComandaPendenteCommand NovaComanda(params ComandaOperacaoItemViewModel[] itens)
        {
            // The Single lookup below matches on this identification, so no other pending ticket
            // of the company may carry the same one.
            var comanda = new ComandaViewModel { Identificacao = Documentos.NomeUnico("MESA"), UsuarioId = LoginCache.UsuarioId, EmpresaId = LoginCache.Empresa.Id, Itens = itens.ToList() };
            Assert.Empty(Executar(s => s.InserirComanda(comanda)));
            // Reading the pending row back gives the stored Id and Saldo that later steps use.
            return Consultar(s => s.ComandasPendentes(LoginCache.Empresa.Id)).Single(x => x.Identificacao == comanda.Identificacao);
        }

        [Fact]
        public void Comanda_aberta_com_dois_itens_fica_pendente_e_a_mesma_identificacao_acrescenta()
        {
            var produto1 = NovoProduto(_fixture);
            var produto2 = NovoProduto(_fixture);
            var pendente = NovaComanda(ItemComanda(produto1, 2), ItemComanda(produto2, 1));
            // Three units at 15 each: 2 of the first product plus 1 of the second.
            Assert.Equal(45m, pendente.Saldo);

            // Reusing the identification of an open ticket appends to that ticket instead of
            // opening a second one; the collection initializer adds to the list the view model
            // already holds.
            var mais = new ComandaViewModel { Identificacao = pendente.Identificacao, UsuarioId = LoginCache.UsuarioId, EmpresaId = LoginCache.Empresa.Id, Itens = { ItemComanda(produto2, 3) } };
            Assert.Empty(Executar(s => s.InserirComanda(mais)));

            var itens = Consultar(s => s.ObterProdutosComandaVisualizar(pendente.Id));
            // 2 + 1 + 3 = 6 units across both operations, and the balance doubles to 90 at 15 a
            // unit.
            Assert.Equal(6m, itens.Sum(x => x.Quantidade));
            Assert.Equal(90m, Consultar(s => s.ComandasPendentes(LoginCache.Empresa.Id)).Single(x => x.Id == pendente.Id).Saldo);
            // The opening and the addition are kept as two operations of the same ticket.
            Assert.Equal(2, _fixture.Consultar<IComandaRepository, int>(r => r.OperacoesPorComandaId(pendente.Id).Count));
        }

        [Fact]
        public void Venda_dos_itens_da_comanda_zera_o_saldo_e_a_tira_das_pendentes()
        {
            // A cash register is opened before any sale is inserted.
            CaixaAberto(_fixture);
            var pendente = NovaComanda(ItemComanda(NovoProduto(_fixture), 2), ItemComanda(NovoProduto(_fixture), 1));
            var venda = Venda(NovoFuncionario(_fixture), NovoCliente(_fixture));
            // Each sold item carries ComandaId and ComandaItemId, tying the sale to the ticket
            // rows it settles; the cash payment of 45 equals the ticket's balance.
            foreach (var produto in Consultar(s => s.ObterProdutosComandaVender(pendente.Id)))
            {
                var item = Item(produto.Id, produto.Quantidade);
                item.ComandaId = pendente.Id;
                item.ComandaItemId = produto.ComandaItemId;
                venda.AdicionarProduto(item);
            }
            venda.AdicionarPagamento(Dinheiro(45));

            Assert.Empty(_fixture.Executar<IVendaApplicationService>(s => s.Inserir(venda)).Textos());

            // Once every item is sold, nothing is left to show and the ticket drops out of the
            // pending list.
            Assert.Empty(Consultar(s => s.ObterProdutosComandaVisualizar(pendente.Id)));
            Assert.DoesNotContain(Consultar(s => s.ComandasPendentes(LoginCache.Empresa.Id)), x => x.Id == pendente.Id);
        }

        [Fact]
        public void Baixa_de_item_que_a_comanda_nao_tem_notifica()
        {
            var pendente = NovaComanda(ItemComanda(NovoProduto(_fixture), 1));
            // A sale operation naming a ticket item and a product that were never added to the
            // ticket.
            var operacao = new ComandaOperacaoViewModel { ComandaId = pendente.Id, UsuarioId = LoginCache.UsuarioId, EmpresaId = LoginCache.Empresa.Id, Operacao = EComandaOperacao.Venda, Itens = { new ComandaOperacaoItemViewModel { ComandaItemId = Guid.NewGuid(), ProdutoId = Guid.NewGuid(), Quantidade = 1 } } };

            Assert.Contains("Erro: Tentativa de baixar item não existente na comanda!", Executar(s => s.InserirComandaOperacao(operacao)));
            // Only the opening operation remains, so the rejected one was not stored.
            Assert.Single(_fixture.Consultar<IComandaRepository, List<Domain.Pedido.Entities.ComandaOperacao>>(r => r.OperacoesPorComandaId(pendente.Id)));
        }

        [Fact]
        public void Operacao_eliminada_desfaz_os_itens_e_a_comanda_eliminada_sai_das_pendentes()
        {
            var produtoId = NovoProduto(_fixture);
            var pendente = NovaComanda(ItemComanda(produtoId, 2));
            var operacao = new ComandaOperacaoViewModel { ComandaId = pendente.Id, UsuarioId = LoginCache.UsuarioId, EmpresaId = LoginCache.Empresa.Id, Operacao = EComandaOperacao.Incluir, Itens = { ItemComanda(NovoProduto(_fixture), 3) } };
            Assert.Empty(Executar(s => s.InserirComandaOperacao(operacao)));
            // The opening operation shares the ticket's own lancamento.
            var inclusao = _fixture.Consultar<IComandaRepository, Guid>(r => r.OperacoesPorComandaId(pendente.Id).Single(x => x.LancamentoId != r.BuscarPorId(pendente.Id).LancamentoId).Id);

            // Eliminating the addition takes its 3 units of the second product back off, which
            // leaves only the original item.
            Assert.Empty(Executar(s => s.EliminarOperacao(inclusao)));
            Assert.Equal(produtoId, Assert.Single(Consultar(s => s.ObterProdutosComandaVisualizar(pendente.Id))).ProdutoId);

            // Eliminating the ticket itself removes it from the pending list.
            Assert.Empty(Executar(s => s.EliminarComanda(pendente.Id, LoginCache.UsuarioId, LoginCache.Empresa.Id)));
            Assert.DoesNotContain(Consultar(s => s.ComandasPendentes(LoginCache.Empresa.Id)), x => x.Id == pendente.Id);
        }

        [Fact]
        public void Comanda_renomeada()
        {
            var pendente = NovaComanda(ItemComanda(NovoProduto(_fixture), 1));

            Assert.Empty(Executar(s => s.AtualizarComanda(new ComandaViewModel { Id = pendente.Id, Identificacao = pendente.Identificacao + " b" })));

            // The new identification comes back upper-cased, so the added suffix b is read as B.
            Assert.Equal(pendente.Identificacao + " B", Consultar(s => s.RecuperarComandaPorId(pendente.Id)).Identificacao);
        }

        [Fact]
        public void Impressora_por_grupo_recebe_os_itens_dos_seus_grupos()
        {
            var produto1 = NovoProduto(_fixture);
            var produto2 = NovoProduto(_fixture);
            var produtoSemImpressora = NovoProduto(_fixture);
            // Looks up the product group of the first two products; the printer is inserted with
            // the first group and then updated to add the second.
            var grupos = _fixture.Consultar<IProdutoRepository, List<Guid>>(r => new[] { produto1, produto2 }.Select(p => r.RecuperarPorId(p).ProdutoGrupoId).ToList());
            var impressora = new ImpressoraComandaViewModel { Id = Guid.NewGuid(), EmpresaId = LoginCache.Empresa.Id, Impressora = Documentos.NomeUnico("COZINHA"), Endereco = @"\\servidor\cozinha", Grupos = { new ImpressoraComandaGrupoViewModel { Id = Guid.NewGuid(), ProdutoGrupoId = grupos[0] } } };
            Assert.Empty(Executar(s => s.InserirImpressoraComanda(impressora)));
            impressora.Grupos.Add(new ImpressoraComandaGrupoViewModel { Id = Guid.NewGuid(), ProdutoGrupoId = grupos[1] });
            Assert.Empty(Executar(s => s.AtualizarImpressoraComanda(impressora)));
            // Both groups are kept after the update, and a search by printer name finds only this
            // printer.
            Assert.Equal(2, Consultar(s => s.RecuperarImpressoraComandaPorId(impressora.Id)).Grupos.Count);
            Assert.Equal(impressora.Id, Assert.Single(Consultar(s => s.ProcurarImpressora(impressora.Impressora, LoginCache.Empresa.Id))).Id);

            // The ticket is built only in memory with a fixed name, and MontarImpressaoComanda
            // lays out the print without it being stored.
            var comanda = new ComandaViewModel { Identificacao = "MESA 1", EmpresaId = LoginCache.Empresa.Id };
            var impressoes = Consultar(s => s.MontarImpressaoComanda(comanda, new List<ComandaOperacaoItemViewModel> { ItemComanda(produto1, 1), ItemComanda(produto2, 2), ItemComanda(produtoSemImpressora, 1) }));

            // The items form one print job for this printer, holding the first two products in
            // order; the third product, whose group is not linked to the printer, appears in no
            // job.
            var impressao = Assert.Single(impressoes);
            Assert.Equal(impressora.Endereco, impressao.Impressora.Endereco);
            Assert.Equal(new[] { produto1, produto2 }, impressao.Itens.Select(x => x.ProdutoId));

            // After elimination the printer is no longer listed for the company.
            Assert.Empty(Executar(s => s.EliminarImpressoraComandaPorId(impressora.Id)));
            Assert.DoesNotContain(Consultar(s => s.ObterTodasImpressorasComandas(LoginCache.Empresa.Id)), x => x.Id == impressora.Id);
        }

        [Fact]
        public void Prepagamentos_por_integrante()
        {
            var pendente = NovaComanda(ItemComanda(NovoProduto(_fixture), 1));
            // Ana pays 10 + 5 and Bia pays 7, so the stored totals per member are 15 and 7,
            // compared in name order.
            var ana = new ComandaPrepagamentoViewModel { ComandaId = pendente.Id, Nome = "ANA" };
            ana.AdicionarPagamento(Dinheiro(10));
            ana.AdicionarPagamento(Dinheiro(5));
            var bia = new ComandaPrepagamentoViewModel { ComandaId = pendente.Id, Nome = "BIA" };
            bia.AdicionarPagamento(Dinheiro(7));

            Assert.Empty(Executar(s => s.InserirPrepagamento(ana)));
            Assert.Empty(Executar(s => s.InserirPrepagamento(bia)));

            var prepagamentos = Consultar(s => s.ObterPrepagamentosComanda(pendente.Id));
            Assert.Equal(new[] { ("ANA", 15m), ("BIA", 7m) }, prepagamentos.OrderBy(x => x.Nome).Select(x => (x.Nome, x.Pagamentos.Sum(p => p.Valor))));
        }

        [Fact]
        public void Prepagamento_em_pix_sem_conta_bancaria_e_listado()
        {
            var pendente = NovaComanda(ItemComanda(NovoProduto(_fixture), 1));
            var ana = new ComandaPrepagamentoViewModel { ComandaId = pendente.Id, Nome = "ANA" };
            // A PixTef payment of 12 with no bank account set is still stored and read back.
            ana.AdicionarPagamento(new PagamentoViewModel(ETipoPagamento.PixTef) { Valor = 12 });
            Assert.Empty(Executar(s => s.InserirPrepagamento(ana)));

            var lido = Assert.Single(Consultar(s => s.ObterPrepagamentosComanda(pendente.Id)));
            Assert.Equal(("ANA", 12m), (lido.Nome, lido.Pagamentos.Sum(p => p.Valor)));
        }

        [Fact]
        public void Prepagamento_sem_nome_notifica_e_nao_grava()
        {
            var pendente = NovaComanda(ItemComanda(NovoProduto(_fixture), 1));
            var semNome = new ComandaPrepagamentoViewModel { ComandaId = pendente.Id };
            semNome.AdicionarPagamento(Dinheiro(10));

            // A prepayment without a member name is rejected with a Nome message and leaves the
            // ticket with no prepayments.
            Assert.Contains("Nome: Informe o nome do integrante da comanda.", Executar(s => s.InserirPrepagamento(semNome)));
            Assert.Empty(Consultar(s => s.ObterPrepagamentosComanda(pendente.Id)));
        }
    }
}
