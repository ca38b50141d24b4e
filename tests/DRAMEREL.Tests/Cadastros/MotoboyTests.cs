/*
 * Drives the courier registration service. A courier is inserted, updated with a note, read back
 * by id and by its unique name, and then eliminated. A second test shows that an empty name is
 * refused with its message and nothing is stored.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    [Collection(BancoCollection.Nome)]
    public class MotoboyTests
    {
        private readonly BancoFixture _fixture;

        public MotoboyTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void Motoboy_inserido_atualizado_achado_pelo_nome_e_eliminado()
        {
            var motoboy = new MotoboyViewModel { Nome = Documentos.NomeUnico("MOTOBOY"), Cpf = Documentos.NovoCpf(), Telefone = "65999990000" };
            // The same view model is passed on to Atualizar, so its Id after insertion points the
            // update at the stored row.
            Assert.Empty(_fixture.Executar<IMotoboyApplicationService>(s => s.Inserir(motoboy)));

            motoboy.Observacao = "SO NOITE";
            Assert.Empty(_fixture.Executar<IMotoboyApplicationService>(s => s.Atualizar(motoboy)));

            var lido = _fixture.Consultar<IMotoboyApplicationService, MotoboyViewModel>(s => s.RecuperarPorId(motoboy.Id));
            Assert.Equal(motoboy.Nome, lido.Nome);
            Assert.Equal(motoboy.Cpf, lido.Cpf);
            Assert.Equal("SO NOITE", lido.Observacao);
            // ProcurarPorNome must return only this courier, which the unique name from
            // Documentos.NomeUnico makes the expected result.
            Assert.Equal(motoboy.Id, Assert.Single(_fixture.Consultar<IMotoboyApplicationService, List<MotoboyViewModel>>(s => s.ProcurarPorNome(motoboy.Nome))).Id);

            Assert.Empty(_fixture.Executar<IMotoboyApplicationService>(s => s.Eliminar(motoboy.Id)));
            // Once eliminated, the courier no longer shows in the name search.
            Assert.Empty(_fixture.Consultar<IMotoboyApplicationService, List<MotoboyViewModel>>(s => s.ProcurarPorNome(motoboy.Nome)));
        }

        [Fact]
        public void Motoboy_sem_nome_notifica_e_nao_grava()
        {
            var motoboy = new MotoboyViewModel { Nome = "", Cpf = Documentos.NovoCpf() };

            var notificacoes = _fixture.Executar<IMotoboyApplicationService>(s => s.Inserir(motoboy));

            Assert.Contains(notificacoes, n => n.Value == "Informe o nome do motoboy");
            // Nothing is stored under the courier's id.
            Assert.Null(_fixture.Consultar<IMotoboyApplicationService, MotoboyViewModel>(s => s.RecuperarPorId(motoboy.Id)));
        }
    }
}
