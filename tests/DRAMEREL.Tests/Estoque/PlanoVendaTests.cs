/*
 * Tests sale plans and their instalments through the plan application service against the shared
 * database fixture. One test follows a plan through insert, listing, an update that edits, drops
 * and adds instalments, and then deletion. The other checks that a plan with no description is
 * refused and not saved.
 */
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Estoque
{
    [Collection(BancoCollection.Nome)]
    public class PlanoVendaTests
    {
        private readonly BancoFixture _fixture;

        public PlanoVendaTests(BancoFixture fixture)
        {
            _fixture = fixture;
            Assert.Empty(fixture.NotificacoesInicio.Mensagens());
        }

        [Fact]
        public void Plano_inserido_e_listado_com_as_parcelas_em_ordem_alterado_e_eliminado()
        {
            var plano = new PlanoVendaViewModel { Id = Guid.NewGuid(), Descricao = "PLANO " + ProdutosDeTeste.Sufixo(), EspecieValor = EEspecieValor.Prazo, ValorMinimo = 50 };
            plano.Parcelas.Add(new PlanoVendaParcelaViewModel { Id = Guid.NewGuid(), Dias = 60 });
            // The instalments are added out of order, 60 then 30, and the listing below expects
            // them sorted by days.
            plano.Parcelas.Add(new PlanoVendaParcelaViewModel { Id = Guid.NewGuid(), Dias = 30 });

            Assert.Empty(_fixture.Executar<IPlanoVendaApplicationService>(s => s.Inserir(plano)).Mensagens());
            // Assert.Single relies on the unique suffix in the description.
            var listado = Assert.Single(_fixture.Consultar<IPlanoVendaApplicationService, List<PlanoVendaViewModel>>(s => s.ProcurarPorDescricao(plano.Descricao)));
            Assert.Equal(50m, listado.ValorMinimo);
            Assert.Equal(new[] { 30, 60 }, listado.Parcelas.Select(x => x.Dias));

            // One instalment kept with a new term, one dropped and one added.
            plano.Parcelas[0].Dias = 90;
            // Index 1 is the 30-day instalment. After this step the list holds 90, under the same
            // Id as the former 60, and the new 15.
            plano.Parcelas.RemoveAt(1);
            plano.Parcelas.Add(new PlanoVendaParcelaViewModel { Id = Guid.NewGuid(), Dias = 15 });
            plano.ValorMinimo = 80;
            Assert.Empty(_fixture.Executar<IPlanoVendaApplicationService>(s => s.Atualizar(plano)).Mensagens());
            var alterado = _fixture.Consultar<IPlanoVendaApplicationService, PlanoVendaViewModel>(s => s.RecuperarPorId(plano.Id));
            Assert.Equal(80m, alterado.ValorMinimo);
            Assert.Equal(new[] { 15, 90 }, alterado.Parcelas.Select(x => x.Dias));
            // Comparing the sorted Ids shows that the update kept the edited row, deleted the
            // removed one and inserted the new one, rather than merely matching by days.
            Assert.Equal(plano.Parcelas.Select(x => x.Id).OrderBy(x => x), alterado.Parcelas.Select(x => x.Id).OrderBy(x => x));

            Assert.Empty(_fixture.Executar<IPlanoVendaApplicationService>(s => s.Eliminar(plano.Id)).Mensagens());
            Assert.Null(_fixture.Consultar<IPlanoVendaApplicationService, PlanoVendaViewModel>(s => s.RecuperarPorId(plano.Id)));
        }

        [Fact]
        public void Plano_sem_descricao_deixa_notificacao_e_nao_e_gravado()
        {
            var plano = new PlanoVendaViewModel { Id = Guid.NewGuid(), Descricao = null, EspecieValor = EEspecieValor.Prazo };
            plano.Parcelas.Add(new PlanoVendaParcelaViewModel { Id = Guid.NewGuid(), Dias = 30 });

            var notificacoes = _fixture.Executar<IPlanoVendaApplicationService>(s => s.Inserir(plano));

            // Only a non-empty result is required here, not a particular message.
            Assert.NotEmpty(notificacoes);
            Assert.Null(_fixture.Consultar<IPlanoVendaApplicationService, PlanoVendaViewModel>(s => s.RecuperarPorId(plano.Id)));
        }
    }
}
