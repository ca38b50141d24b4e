/*
 * Covers the unit service. A unit made by the shared helper is updated, read back by its code,
 * found by text search, and then removed. A unit whose description equals its code is refused and
 * not stored.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    [Collection(BancoCollection.Nome)]
    public class UnidadeTests
    {
        private readonly BancoFixture _fixture;

        public UnidadeTests(BancoFixture fixture)
        {
            _fixture = fixture;
            Assert.Empty(fixture.NotificacoesInicio.Mensagens());
        }

        [Fact]
        public void Unidade_inserida_e_alterada_volta_pela_sigla_e_sai_ao_remover()
        {
            var id = ProdutosDeTeste.NovaUnidade(_fixture);

            // Atualizar takes a new view model with the same code, changing the description and
            // setting a fraction of 12.
            Assert.Empty(_fixture.Executar<IUnidadeApplicationService>(s => s.Atualizar(new UnidadeViewModel { Id = id, Descricao = "CAIXA COM 12", FracaoUnitaria = 12 })).Mensagens());

            var unidade = _fixture.Consultar<IUnidadeApplicationService, UnidadeViewModel>(s => s.RecuperarPorID(id));
            Assert.Equal("CAIXA COM 12", unidade.Descricao);
            Assert.Equal(12m, unidade.FracaoUnitaria);
            // Searches by the code itself; Contains is used, so other units matching the text do
            // not fail the test.
            Assert.Contains(_fixture.Consultar<IUnidadeApplicationService, List<UnidadeBuscarCommand>>(s => s.ProcurarPorTexto(id).ToList()), x => x.Id == id);

            Assert.Empty(_fixture.Executar<IUnidadeApplicationService>(s => s.Remover(id)).Mensagens());
            // After Remover, the code reads back as null.
            Assert.Null(_fixture.Consultar<IUnidadeApplicationService, UnidadeViewModel>(s => s.RecuperarPorID(id)));
        }

        [Fact]
        public void Descricao_igual_a_sigla_e_recusada_e_nada_e_gravado()
        {
            var id = "T" + ProdutosDeTeste.Sufixo();

            // The description and the code are the same string here, which is the case the service
            // refuses.
            var notificacoes = _fixture.Executar<IUnidadeApplicationService>(s => s.Inserir(new UnidadeViewModel { Id = id, Descricao = id, FracaoUnitaria = 1 }));

            Assert.Contains(notificacoes, x => x.Value == "A descrição não pode ser igual a sigla.");
            Assert.Null(_fixture.Consultar<IUnidadeApplicationService, UnidadeViewModel>(s => s.RecuperarPorID(id)));
        }
    }
}
