/*
 * Runs the product service against the shared database: it inserts products with stock, prices,
 * lots and ingredients and reads them back, then covers updates with cost history, price changes,
 * merging, text and barcode search, elimination and the stock report, plus the printed price list
 * built over parent and child groups. NovoGrupo saves a group, while NovoProduto only builds an
 * unsaved view model that each test adjusts and then passes to Inserir. Executar returns the
 * notifications a service raised, so Assert.Empty on it means the call went through, and Consultar
 * reads results back. Names and barcodes carry random parts so tests sharing the database do not
 * collide.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.RelatorioTabelaPreco;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.RelatorioTabelaPreco;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Produtos
{
    /// <summary>
    /// Products: insert, update, prices, lots, merge, search, stock report; and the price-list report.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ProdutoTests
    {
        /// <summary>
        /// Shared across the collection; each test makes its own groups so its queries see only its
        /// own products.
        /// </summary>
        private readonly BancoFixture _banco;

        public ProdutoTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// A group, and the unit "UN" unless an earlier test made it.
        /// </summary>
        public static Guid NovoGrupo(BancoFixture banco, string nome)
        {
            // This insert's notifications are not checked, so a "UN" unit left by an earlier test
            // does not fail the call; only the group insert below must succeed.
            banco.Executar<IUnidadeApplicationService>(s => s.Inserir(new UnidadeViewModel { Id = "UN", Descricao = "UNIDADE", FracaoUnitaria = 1 }));
            var grupo = new ProdutoGrupoViewModel { Id = Guid.NewGuid(), NomeGrupo = nome };
            Assert.Empty(banco.Executar<IProdutoGrupoApplicationService>(s => s.Inserir(grupo)));
            // The id is set before inserting, so the caller gets it without reading the group
            // back.
            return grupo.Id;
        }

        /// <summary>
        /// Estoque holds the cash price and a term price, and the price tables get the same two
        /// values, vista for the Vista table and vista + 1 for the Prazo table; for vista 8 that is
        /// 8 and 9.
        /// </summary>
        public static ProdutoViewModel NovoProduto(Guid grupoId, string nome, decimal estoque, decimal custo, decimal vista)
        {
            // The barcode is "789" followed by nine random digits, twelve characters in all, so
            // two products rarely share one.
            var produto = new ProdutoViewModel { NomeProduto = nome, ProdutoGrupoId = grupoId, UnidadeId = "UN", Ncm = "22021000", CodigoBarra = "789" + new Random().Next(100000000, 999999999),
                PisCofinsCstVenda = EFiscalCstPisCofinsSaida.TributadoAliquotaBasica, PisCofinsCstCompra = EFiscalCstPisCofinsEntrada.CreditoReceitaTributadaMercadoInterno };
            produto.Estoque.Tributo = EFiscalTributo.SubstituicaoTributaria;
            produto.Estoque.Estoque = estoque;
            produto.Estoque.PrecoCusto = custo;
            produto.Estoque.PrecoVendaVista = vista;
            produto.Estoque.PrecoVendaPrazo = vista + 1;
            produto.Estoque.ProdutoRevenda = true;
            produto.TabelaPreco.Add(new ProdutoTabelaPrecoValorViewModel { TabelaPrecoId = TabelaPreco.Factory.Vista.Id, PrecoVenda = vista });
            produto.TabelaPreco.Add(new ProdutoTabelaPrecoValorViewModel { TabelaPrecoId = TabelaPreco.Factory.Prazo.Id, PrecoVenda = vista + 1 });
            return produto;
        }

        [Fact]
        public void Produto_inserido_volta_com_estoque_precos_e_lote_e_atualizado_grava_o_novo_nome()
        {
            var produto = NovoProduto(NovoGrupo(_banco, "BEBIDAS " + Guid.NewGuid()), "REFRIGERANTE COLA 2L", 12, 5, 8);
            produto.Lotes.Add(new ProdutoLoteViewModel { NumeroLote = "L1", DataVencimento = DateTime.Today.AddDays(30) });
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(produto)));

            var lido = _banco.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(produto.Id));
            Assert.Equal("REFRIGERANTE COLA 2L", lido.NomeProduto);
            // The test never sets CodigoProduto, so a positive value shows the store assigned one.
            Assert.True(lido.CodigoProduto > 0);
            Assert.Equal(12, lido.Estoque.Estoque);
            // The Vista table price is the 8 passed to NovoProduto.
            Assert.Equal(8, _banco.Consultar<IProdutoApplicationService, decimal>(s => s.RecuperarPrecoPorTabelaId(produto.Id, TabelaPreco.Factory.Vista.Id)));
            Assert.Equal("L1", Assert.Single(_banco.Consultar<IProdutoApplicationService, List<ProdutoLoteViewModel>>(s => s.RecuperarLotesPorProdutoId(produto.Id))).NumeroLote);

            lido.NomeProduto = "REFRIGERANTE COLA 2 LITROS";
            // Changing the cost from 5 to 6 is what puts an entry with those two values in the
            // history read below.
            lido.Estoque.PrecoCusto = 6;
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Atualizar(lido)));

            Assert.Equal("REFRIGERANTE COLA 2 LITROS", _banco.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(produto.Id)).NomeProduto);
            // The history is looked up by the stock record's Id, not the product's.
            Assert.Contains(_banco.Consultar<IProdutoApplicationService, List<ProdutoEstoqueAlteracaoCustoViewModel>>(s => s.HistoricoAlteracaoCusto(produto.Estoque.Id)), h => h.PrecoAnterior == 5 && h.PrecoAtual == 6);
        }

        [Fact]
        public void Produto_com_ingrediente_volta_com_o_nome_e_o_custo_do_ingrediente()
        {
            var grupo = NovoGrupo(_banco, "INGREDIENTES " + Guid.NewGuid());
            var farinha = NovoProduto(grupo, "FARINHA DE TRIGO", 20, 4, 6);
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(farinha)));
            var pao = NovoProduto(grupo, "PAO CASEIRO", 0, 3, 9);
            // The ingredient entry carries only the flour's id and a quantity; the name and cost
            // read back come from the flour's own record.
            pao.Ingredientes.Add(new ProdutoIngredienteViewModel { ProdutoIngredienteId = farinha.Id, Quantidade = 2 });
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(pao)));

            var ingrediente = Assert.Single(_banco.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(pao.Id)).Ingredientes);
            // 4 is the flour's cost from its NovoProduto call, not the bread's 3.
            Assert.Equal(("FARINHA DE TRIGO", 2m, 4m), (ingrediente.NomeProduto, ingrediente.Quantidade, ingrediente.PrecoCusto));
        }

        [Fact]
        public void Produto_sem_nome_nem_ncm_fica_de_fora_com_suas_notificacoes()
        {
            var produto = NovoProduto(NovoGrupo(_banco, "INVALIDOS " + Guid.NewGuid()), "", 0, 1, 2);
            // Together with the empty name this makes two separate faults, and the test expects a
            // notification for each.
            produto.Ncm = null;

            var notificacoes = _banco.Executar<IProdutoApplicationService>(s => s.Inserir(produto));

            Assert.Contains(notificacoes, n => n.Value == "Informe o nome do produto");
            Assert.Contains(notificacoes, n => n.Value == "Informe o NCM corretamente.");
            // Failed validation leaves nothing stored, so reading by the id gives null.
            Assert.Null(_banco.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(produto.Id)));
        }

        [Fact]
        public void Atualizar_preco_de_venda_grava_os_precos_e_o_estoque_pedido()
        {
            var produto = NovoProduto(NovoGrupo(_banco, "PRECOS " + Guid.NewGuid()), "SUCO UVA", 10, 4, 6);
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(produto)));

            // Estoque 7 replaces the stock of 10 rather than adding to it, as the last assertion
            // shows.
            var atualizacao = new ProdutoAtualizarPrecoVendaViewModel { UsuarioId = Domain.Autenticacao.LoginCache.UsuarioId, ProdutoId = produto.Id, EmpresaId = 1, Estoque = 7 };
            atualizacao.Precos.Add(new ProdutoTabelaPrecoValorViewModel { TabelaPrecoId = TabelaPreco.Factory.Vista.Id, PrecoVenda = 6.5m });
            // Only the Vista price is sent; the cost stays at 4.
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.AtualizarPrecoVenda(atualizacao)));

            Assert.Equal(6.5m, _banco.Consultar<IProdutoApplicationService, decimal>(s => s.RecuperarPrecoPorTabelaId(produto.Id, TabelaPreco.Factory.Vista.Id)));
            // The profit is a percentage of cost: (6.5 − 4) / 4 × 100 = 62.5.
            Assert.Equal(62.5m, _banco.Consultar<IProdutoApplicationService, decimal>(s => s.RecuperarLucroPorTabelaId(produto.Id, TabelaPreco.Factory.Vista.Id)));
            Assert.Equal(7, _banco.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(produto.Id)).Estoque.Estoque);
        }

        [Fact]
        public void Lote_inserido_atualizado_e_arquivado()
        {
            var produto = NovoProduto(NovoGrupo(_banco, "LOTES " + Guid.NewGuid()), "IOGURTE", 0, 1, 2);
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(produto)));
            // Both lots point to the saved product and expire in ten days.
            var lotes = new[] { "A1", "A2" }.Select(n => new ProdutoLoteViewModel { ProdutoId = produto.Id, NumeroLote = n, DataVencimento = DateTime.Today.AddDays(10) }).ToList();
            lotes.ForEach(l => Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.InserirProdutoLote(l))));

            lotes[0].NumeroLote = "A1-B";
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.AtualizarProdutoLote(lotes[0])));
            // Archiving A2 takes it off the product's lot list, leaving only A1-B.
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.ArquivarProdutoLote(lotes[1].Id)));

            Assert.Equal("A1-B", Assert.Single(_banco.Consultar<IProdutoApplicationService, List<ProdutoLoteViewModel>>(s => s.RecuperarLotesPorProdutoId(produto.Id))).NumeroLote);
            // RecuperarLotes lists lots with expiry data across products; A1-B appears there with
            // its product's name.
            Assert.Contains(_banco.Consultar<IProdutoApplicationService, List<ProdutoLoteVencimentoViewModel>>(s => s.RecuperarLotes()), l => l.ProdutoLoteId == lotes[0].Id && l.NomeProduto == "IOGURTE");
        }

        [Fact]
        public void Unificar_soma_o_estoque_no_produto_correto_e_elimina_o_outro()
        {
            var grupo = NovoGrupo(_banco, "UNIFICAR " + Guid.NewGuid());
            var correto = NovoProduto(grupo, "ARROZ 5KG", 3, 10, 15);
            var eliminar = NovoProduto(grupo, "ARROZ 5 KG", 7, 10, 15);
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(correto)));
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(eliminar)));

            // The eliminated product's stock of 7 is added to the kept one's 3.
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Unificar(new ProdutoUnificacaoViewModel { ProdutoIdCorreto = correto.Id, ProdutoIdEliminar = eliminar.Id })));

            // 3 + 7 = 10.
            Assert.Equal(10, _banco.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(correto.Id)).Estoque.Estoque);
            Assert.DoesNotContain(_banco.Consultar<IProdutoApplicationService, List<ProdutoViewModel>>(s => s.RecuperarTodos().ToList()), p => p.Id == eliminar.Id);
        }

        [Fact]
        public void Unificar_um_produto_com_ele_mesmo_e_recusado()
        {
            var produto = NovoProduto(NovoGrupo(_banco, "UNIFICAR MESMO " + Guid.NewGuid()), "FEIJAO 1KG", 2, 5, 7);
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(produto)));

            var notificacoes = _banco.Executar<IProdutoApplicationService>(s => s.Unificar(new ProdutoUnificacaoViewModel { ProdutoIdCorreto = produto.Id, ProdutoIdEliminar = produto.Id }));

            Assert.Contains(notificacoes, n => n.Value == "O produto a ser eliminado deve ser diferente do produto correto!");
            // The stock stays at 2, so nothing was merged.
            Assert.Equal(2, _banco.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(produto.Id)).Estoque.Estoque);
        }

        [Fact]
        public void Procura_por_texto_acha_o_produto_na_tabela_ativa_e_o_eliminado_some()
        {
            // Eight upper-cased hex characters from a new Guid make the name unique, so the search
            // returns a single product.
            var nome = "BISCOITO " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            var produto = NovoProduto(NovoGrupo(_banco, "PROCURA " + Guid.NewGuid()), nome, 1, 2, 3);
            // Favorito puts the product in the ProdutosFavoritos list checked below.
            produto.Estoque.Favorito = true;
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(produto)));

            // The search row carries the cash price, 3.
            Assert.Equal(3, Assert.Single(_banco.Consultar<IProdutoApplicationService, List<ProdutoBuscarCommand>>(s => s.ProcurarPorTexto(nome, 1, false).ToList())).PrecoVendaVista);
            Assert.Contains(_banco.Consultar<IProdutoApplicationService, List<ProdutoBuscarCommand>>(s => s.ProdutosFavoritos()), p => p.Id == produto.Id);

            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Eliminar(produto.Id)));
            // Once eliminated, the product is no longer found by the same search.
            Assert.Empty(_banco.Consultar<IProdutoApplicationService, List<ProdutoBuscarCommand>>(s => s.ProcurarPorTexto(nome, 1, false).ToList()));
        }

        [Fact]
        public void Procura_por_codigo_de_etiqueta_de_balanca_nao_traz_o_produto_eliminado()
        {
            // "2", nine random digits and "123" give a thirteen-character code, and the search
            // below uses the whole code.
            var codigoBarra = "2" + new Random().Next(100000000, 999999999) + "123";
            var produto = NovoProduto(NovoGrupo(_banco, "BALANCA " + Guid.NewGuid()), "QUEIJO MUSSARELA KG", 1, 20, 35);
            produto.CodigoBarra = codigoBarra;
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(produto)));
            Assert.Contains(_banco.Consultar<IProdutoApplicationService, List<ProdutoBuscarCommand>>(s => s.ProcurarPorTexto(codigoBarra, 1, false).ToList()), p => p.Id == produto.Id);

            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Eliminar(produto.Id)));

            // Checked by id rather than by an empty result, because other products may match the
            // same code.
            Assert.DoesNotContain(_banco.Consultar<IProdutoApplicationService, List<ProdutoBuscarCommand>>(s => s.ProcurarPorTexto(codigoBarra, 1, false).ToList()), p => p.Id == produto.Id);
        }

        [Fact]
        public void Relatorio_de_estoque_lista_os_produtos_do_grupo_com_preco_a_vista()
        {
            var grupo = NovoGrupo(_banco, "RELATORIO " + Guid.NewGuid());
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(NovoProduto(grupo, "B ITEM", 4, 2, 3))));
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(NovoProduto(grupo, "A ITEM", 0, 1, 5))));

            // The group filter limits the report to the two products just inserted.
            var relatorio = _banco.Consultar<IProdutoApplicationService, List<RelatorioEstoqueViewModel>>(s => s.RelatorioEstoque(new RelatorioEstoqueFiltroViewModel { EmpresaId = 1, DataPosicao = DateTime.Today, ProdutoGrupoId = grupo }));

            // Rows come sorted by name, so A ITEM, inserted second, comes first.
            Assert.Equal(new[] { "A ITEM", "B ITEM" }, relatorio.Select(r => r.NomeProduto));
            // Prices follow the row order: 5 for A ITEM and 3 for B ITEM.
            Assert.Equal(new[] { 5m, 3m }, relatorio.Select(r => r.PrecoVendaVista));
            // 4 + 0 = 4.
            Assert.Equal(4, relatorio.Sum(r => r.Estoque));
            // Yesterday the stock was what the opening entries of today take away.
            var ontem = _banco.Consultar<IProdutoApplicationService, List<RelatorioEstoqueViewModel>>(s => s.RelatorioEstoque(new RelatorioEstoqueFiltroViewModel { EmpresaId = 1, DataPosicao = DateTime.Today.AddDays(-1), ProdutoGrupoId = grupo }));
            Assert.Equal(0, ontem.Sum(r => r.Estoque));
        }

        [Fact]
        public void Relatorio_de_estoque_lista_com_preco_zero_o_produto_sem_tabela_a_vista()
        {
            var grupo = NovoGrupo(_banco, "SEM TABELA " + Guid.NewGuid());
            var produto = NovoProduto(grupo, "SABAO EM BARRA", 6, 2, 4);
            // Without price-table entries the product still has 4 in Estoque.PrecoVendaVista, yet
            // the report is expected to show 0, so the report takes the cash price from the Vista
            // table.
            produto.TabelaPreco.Clear();
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(produto)));

            var relatorio = _banco.Consultar<IProdutoApplicationService, List<RelatorioEstoqueViewModel>>(s => s.RelatorioEstoque(new RelatorioEstoqueFiltroViewModel { EmpresaId = 1, DataPosicao = DateTime.Today, ProdutoGrupoId = grupo }));

            var linha = Assert.Single(relatorio);
            // The stock of 6 is still reported even though the price is 0.
            Assert.Equal(("SABAO EM BARRA", 6m, 0m), (linha.NomeProduto, linha.Estoque, linha.PrecoVendaVista));
        }

        [Fact]
        public void Tabela_de_precos_impressa_aplica_o_acrescimo_aos_produtos_dos_grupos_filhos()
        {
            var pai = NovoGrupo(_banco, "PAI " + Guid.NewGuid());
            // The child points to the parent through ProdutoGrupoPaiId; the products go only in
            // the child.
            var filho = new ProdutoGrupoViewModel { Id = Guid.NewGuid(), NomeGrupo = "FILHO " + Guid.NewGuid(), ProdutoGrupoPaiId = pai };
            Assert.Empty(_banco.Executar<IProdutoGrupoApplicationService>(s => s.Inserir(filho)));
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(NovoProduto(filho.Id, "Z CAFE", 1, 5, 20))));
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(NovoProduto(filho.Id, "Y CHA", 1, 2, 10))));

            // The filter names only the parent, so the child's products must come in through it,
            // with a 10 percent increase.
            var tabela = _banco.Consultar<IRelatorioTabelaPrecoApplicationService, List<ProdutoPrecoViewModel>>(s => s.MontarTabelaPreco(new TabelaPrecoFiltroViewModel { ProdutoGrupoPaiId = pai, Acrescimo = 10 }));

            // Sorted by name: Y CHA comes before Z CAFE.
            Assert.Equal(new[] { "Y CHA", "Z CAFE" }, tabela.Select(p => p.NomeProduto));
            // Cash prices of 10 and 20, raised by 10 percent, give 11 and 22.
            Assert.Equal(new[] { 11m, 22m }, tabela.Select(p => p.PrecoVendaVista));
            // Term prices of 11 and 21, raised by 10 percent, give 12.1 and 23.1.
            Assert.Equal(new[] { 12.1m, 23.1m }, tabela.Select(p => p.PrecoVendaPrazo));
        }
    }
}
