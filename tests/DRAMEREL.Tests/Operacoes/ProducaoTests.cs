/*
 * Tests recipes and deboning through their services and checks the stock and cost each run
 * produces. A recipe run takes ingredient stock by the recipe quantities and adds the produced
 * quantity to the result product. A deboning run takes the piece's weight from the source product
 * and adds each cut's weight to its product. Deleting either kind of run puts the stock back.
 * Stock and (cost, margin) are read through Dados.Estoque and Dados.CustoLucro, and products start
 * at a unit cost of 10 and a sale price of 15, as the expected numbers show.
 */
using DRAMEREL.ApplicationService.Interfaces.Receitas;
using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Receitas;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Receitas.Enums;
using DRAMEREL.Domain.Receitas.Repositories;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Operacoes
{
    /// <summary>
    /// Recipes and their production runs, deboning pieces and deboning runs: each run moves stock
    /// out of the inputs and into the outputs, and its deletion moves it back.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ProducaoTests
    {
        private readonly BancoFixture _fixture;

        public ProducaoTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void Receita_gravada_e_alterada_produz_movendo_o_estoque_e_a_producao_eliminada_o_devolve()
        {
            var resultado = Dados.NovoProduto(_fixture);
            var farinha = Dados.NovoProduto(_fixture, estoque: 10).Id;
            var ovo = Dados.NovoProduto(_fixture, estoque: 10).Id;
            // QuantidadeUnidade 1 is set because an insert without a quantity is refused, as the
            // validation test shows.
            var receita = new ReceitaViewModel { Id = Guid.NewGuid(), NomeReceita = Documentos.NomeUnico("BOLO"), ProdutoId = resultado.Id, QuantidadeUnidade = 1 };
            receita.Ingredientes.Add(new ReceitaIngredienteViewModel { Id = Guid.NewGuid(), ProdutoId = farinha, Quantidade = 2, TipoIngrediente = ETipoIngrediente.Fixo });
            receita.Ingredientes.Add(new ReceitaIngredienteViewModel { Id = Guid.NewGuid(), ProdutoId = ovo, Quantidade = 1, TipoIngrediente = ETipoIngrediente.Variavel });
            _fixture.Executar<IReceitaApplicationService>(s => s.Inserir(receita)).SemNotificacoes();
            Assert.Equal(2, _fixture.Consultar<IReceitaApplicationService, ReceitaViewModel>(s => s.RecuperarPorId(receita.Id)).Ingredientes.Count);
            Assert.Equal(receita.Id, Assert.Single(_fixture.Consultar<IReceitaApplicationService, List<ReceitaProcuraViewModel>>(s => s.ProcurarPorTexto(resultado.NomeProduto).ToList())).Id);

            // After this update the recipe has one ingredient, flour at 3 per unit. The egg line
            // is removed, so the run must leave the egg stock at 10.
            receita.Ingredientes[0].Quantidade = 3;
            receita.Ingredientes.RemoveAt(1);
            _fixture.Executar<IReceitaApplicationService>(s => s.Atualizar(receita)).SemNotificacoes();
            Assert.Equal(3m, Assert.Single(_fixture.Consultar<IReceitaApplicationService, ReceitaViewModel>(s => s.RecuperarPorId(receita.Id)).Ingredientes).Quantidade);

            // Quantidade 2 uses 3 × 2 = 6 flour, leaving 10 − 6 = 4. QuantidadeProduzida 4 puts 4
            // units of the result into stock.
            _fixture.Executar<IReceitaApplicationService>(s => s.RegistrarProducao(new ProducaoViewModel { UsuarioId = LoginCache.UsuarioId, EmpresaId = 1, ReceitaId = receita.Id, Quantidade = 2, QuantidadeProduzida = 4 })).SemNotificacoes();
            Assert.Equal((4m, 10m, 4m), (Dados.Estoque(_fixture, farinha), Dados.Estoque(_fixture, ovo), Dados.Estoque(_fixture, resultado.Id)));
            // 6 flour at 10 each spread over 4 produced units gives a cost of 60 / 4 = 15. Against
            // a sale price of 15 that leaves a margin of 0.
            Assert.Equal((15m, 0m), Dados.CustoLucro(_fixture, resultado.Id));
            // Runs are found by today's date and the recipe id. The run records Quantidade 2, not
            // the 4 produced.
            var producao = Assert.Single(_fixture.Consultar<IReceitaApplicationService, List<ProducaoConsultaViewModel>>(s => s.ConsultarProducao(new ProducaoConsultaFiltroViewModel { DataInicial = DateTime.Today, DataFinal = DateTime.Today, ReceitaId = receita.Id })));
            Assert.Equal((2m, resultado.NomeProduto), (producao.Quantidade, producao.NomeProduto));

            _fixture.Executar<IReceitaApplicationService>(s => s.EliminarProducao(producao.Id)).SemNotificacoes();
            // Deleting the run returns the flour to 10 and takes the result back to 0. Without a
            // date range, the recipe has no runs left.
            Assert.Equal((10m, 0m), (Dados.Estoque(_fixture, farinha), Dados.Estoque(_fixture, resultado.Id)));
            Assert.Empty(_fixture.Consultar<IReceitaApplicationService, List<ProducaoConsultaViewModel>>(s => s.ConsultarProducao(new ProducaoConsultaFiltroViewModel { ReceitaId = receita.Id })));

            _fixture.Executar<IReceitaApplicationService>(s => s.Eliminar(receita.Id)).SemNotificacoes();
            Assert.Null(_fixture.Consultar<IReceitaApplicationService, ReceitaViewModel>(s => s.RecuperarPorId(receita.Id)));
        }

        [Fact]
        public void Receita_sem_nome_produto_ou_quantidade_notifica_e_nao_grava()
        {
            // An empty name, no product and no quantity produce exactly these three messages, in
            // this order, and nothing is stored.
            var receita = new ReceitaViewModel { Id = Guid.NewGuid(), NomeReceita = "" };

            var notificacoes = _fixture.Executar<IReceitaApplicationService>(s => s.Inserir(receita));

            Assert.Equal(new[] { "Informe o nome da receita.", "Informe o produto resultado.", "Informe a quantidade de produção." }, notificacoes.Select(x => x.Value));
            Assert.Null(_fixture.Consultar<IReceitaApplicationService, ReceitaViewModel>(s => s.RecuperarPorId(receita.Id)));
        }

        [Fact]
        public void Peca_de_desossa_alterada_e_desossada_move_o_estoque_da_peca_para_os_cortes()
        {
            var boi = Dados.NovoProduto(_fixture, estoque: 20).Id;
            var picanha = Dados.NovoProduto(_fixture).Id;
            var alcatra = Dados.NovoProduto(_fixture).Id;
            var fraldinha = Dados.NovoProduto(_fixture).Id;
            // The piece draws on the beef product, which has 20 in stock. Its cuts are given as
            // percentages.
            var peca = new DesossaPecaViewModel { Id = Guid.NewGuid(), NomePeca = Documentos.NomeUnico("TRASEIRO"), ProdutoId = boi };
            peca.Cortes.Add(new DesossaPecaCorteViewModel { ProdutoId = picanha, Porcentagem = 60 });
            peca.Cortes.Add(new DesossaPecaCorteViewModel { ProdutoId = alcatra, Porcentagem = 40 });
            _fixture.Executar<IDesossaApplicationService>(s => s.InserirDesossaPeca(peca)).SemNotificacoes();

            peca.NomePeca += " BOVINO";
            peca.Cortes[0].Porcentagem = 70;
            // The update changes the name, moves picanha to 70 %, and swaps alcatra for fraldinha
            // at 30 %. The read-back must hold just those two cuts.
            peca.Cortes[1] = new DesossaPecaCorteViewModel { ProdutoId = fraldinha, Porcentagem = 30 };
            _fixture.Executar<IDesossaApplicationService>(s => s.AtualizarDesossaPeca(peca)).SemNotificacoes();
            var lida = Assert.Single(_fixture.Consultar<IDesossaApplicationService, List<DesossaPecaViewModel>>(s => s.RecuperarDesossaPecas(peca.NomePeca)));
            Assert.Equal(new[] { (fraldinha, 30m), (picanha, 70m) }.OrderBy(x => x.Item1), lida.Cortes.Select(x => (x.ProdutoId, x.Porcentagem)).OrderBy(x => x.Item1));

            // Deboning a 10 kg piece into 7 kg and 3 kg of cuts takes the beef stock from 20 to 10
            // and adds 7 and 3 to the cut products.
            var desossa = new DesossaViewModel { DesossaPecaId = peca.Id, PesoPeca = 10 };
            desossa.Cortes.Add(new DesossaPecaCorteViewModel { ProdutoId = picanha, Peso = 7 });
            desossa.Cortes.Add(new DesossaPecaCorteViewModel { ProdutoId = fraldinha, Peso = 3 });
            _fixture.Executar<IDesossaApplicationService>(s => s.InserirDesossa(desossa)).SemNotificacoes();
            Assert.Equal((10m, 7m, 3m), (Dados.Estoque(_fixture, boi), Dados.Estoque(_fixture, picanha), Dados.Estoque(_fixture, fraldinha)));
            // A picanha cost of 7 matches the piece's unit cost of 10 times its 70 % share.
            // Against a sale price of 15, the margin is (15 − 7) / 7 = 114.28571 %.
            Assert.Equal((7m, 114.28571m), Dados.CustoLucro(_fixture, picanha));
            var filtro = new DesossaConsultaFiltroViewModel { DesossaPecaId = peca.Id, Periodo = new PeriodoDataViewModel { DataInicial = DateTime.Today, DataFinal = DateTime.Today } };
            var feita = Assert.Single(_fixture.Consultar<IDesossaApplicationService, List<DesossaConsultaViewModel>>(s => s.ConsultarDesossa(filtro)));
            Assert.Equal((10m, peca.NomePeca), (feita.PesoPeca, feita.NomePeca));
            // A deboning run is identified by its LancamentoId, which the consultation supplies
            // for the lookup and for the deletion.
            Assert.Equal(peca.Id, _fixture.Consultar<IDesossaApplicationService, DesossaViewModel>(s => s.RecuperarDesossaPorLancamentoId(feita.LancamentoId)).DesossaPecaId);

            _fixture.Executar<IDesossaApplicationService>(s => s.EliminarDesossa(feita.LancamentoId)).SemNotificacoes();
            // Deleting the run brings the beef back to 20 and the picanha back to 0, and the run
            // disappears from the consultation.
            Assert.Equal((20m, 0m), (Dados.Estoque(_fixture, boi), Dados.Estoque(_fixture, picanha)));
            Assert.Empty(_fixture.Consultar<IDesossaApplicationService, List<DesossaConsultaViewModel>>(s => s.ConsultarDesossa(filtro)));

            _fixture.Executar<IDesossaApplicationService>(s => s.EliminarDesossaPeca(peca.Id)).SemNotificacoes();
            // Elimination only flags the piece. Read through the repository it still exists with
            // Eliminado set, but it no longer appears in a search by name.
            Assert.True(_fixture.Consultar<IDesossaRepository, bool>(r => r.RecuperarPorId(peca.Id).Eliminado));
            Assert.Empty(_fixture.Consultar<IDesossaApplicationService, List<DesossaPecaViewModel>>(s => s.RecuperarDesossaPecas(peca.NomePeca)));
        }
    }
}
