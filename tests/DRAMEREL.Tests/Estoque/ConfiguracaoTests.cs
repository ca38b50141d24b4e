/*
 * Exercises report layouts and the accountant-file settings through their application services
 * over the shared database fixture. Writes go through Executar, whose notifications must be empty
 * on success, and reads go through Consultar. The layout test walks one record through insert,
 * search by description and by type, update and deletion. The settings tests call Atualizar for
 * every write and end by checking that an invalid update leaves the stored record as it was.
 */
using DRAMEREL.ApplicationService.Interfaces.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Configuracao.Enums;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Estoque
{
    /// <summary>
    /// Report layouts and the company's settings for sending files to the accountant.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ConfiguracaoTests
    {
        private readonly BancoFixture _fixture;

        public ConfiguracaoTests(BancoFixture fixture)
        {
            _fixture = fixture;
            // Fails every test of the class if the fixture's own start-up left notifications.
            Assert.Empty(fixture.NotificacoesInicio.Mensagens());
        }

        [Fact]
        public void Layout_inserido_e_achado_por_descricao_e_tipo_alterado_e_eliminado()
        {
            // The random suffix keeps the description unique across runs, so the search by
            // description must return exactly one layout.
            var layout = new LayoutRelatorioViewModel { Id = Guid.NewGuid(), Tipo = ETipoLayoutRelatorio.EtiquetaCliente, Descricao = "ETIQUETA " + ProdutosDeTeste.Sufixo(), REPX = "<XtraReportsLayoutSerializer />" };

            Assert.Empty(_fixture.Executar<ILayoutRelatorioApplicationService>(s => s.Inserir(layout)).Mensagens());
            Assert.Equal(layout.REPX, Assert.Single(_fixture.Consultar<ILayoutRelatorioApplicationService, List<LayoutRelatorioViewModel>>(s => s.RecuperarPorDescricao(layout.Descricao))).REPX);
            // Contains rather than Single, because other layouts of this type may already exist in
            // the shared database.
            Assert.Contains(_fixture.Consultar<ILayoutRelatorioApplicationService, List<LayoutRelatorioViewModel>>(s => s.RecuperarPorTipoLayoutRelatorio(ETipoLayoutRelatorio.EtiquetaCliente)), x => x.Id == layout.Id);

            layout.Tipo = ETipoLayoutRelatorio.EtiquetaProduto;
            Assert.Empty(_fixture.Executar<ILayoutRelatorioApplicationService>(s => s.Atualizar(layout)).Mensagens());
            Assert.Equal(ETipoLayoutRelatorio.EtiquetaProduto, _fixture.Consultar<ILayoutRelatorioApplicationService, LayoutRelatorioViewModel>(s => s.RecuperarPorId(layout.Id)).Tipo);

            Assert.Empty(_fixture.Executar<ILayoutRelatorioApplicationService>(s => s.Eliminar(layout.Id)).Mensagens());
            // A null result from RecuperarPorId is how the deletion shows.
            Assert.Null(_fixture.Consultar<ILayoutRelatorioApplicationService, LayoutRelatorioViewModel>(s => s.RecuperarPorId(layout.Id)));
        }

        [Fact]
        public void Layout_sem_descricao_deixa_notificacao_e_nao_e_gravado()
        {
            var layout = new LayoutRelatorioViewModel { Id = Guid.NewGuid(), Tipo = ETipoLayoutRelatorio.EtiquetaProduto, Descricao = null, REPX = "" };

            var notificacoes = _fixture.Executar<ILayoutRelatorioApplicationService>(s => s.Inserir(layout));

            // Validation rejects the null description with this message, and the Id lookup below
            // confirms that nothing was saved.
            Assert.Contains(notificacoes, x => x.Value == "Informe a descrição para o relatório");
            Assert.Null(_fixture.Consultar<ILayoutRelatorioApplicationService, LayoutRelatorioViewModel>(s => s.RecuperarPorId(layout.Id)));
        }

        [Fact]
        public void Configuracao_do_contador_e_gravada_e_depois_atualizada()
        {
            // Uses the login's company, so this record is shared with the other settings test in
            // the same collection.
            var configuracao = new ConfiguracaoEnvioArquivosContadorViewModel { EmpresaId = LoginCache.Empresa.Id, EmailDestinatario = "contador@teste.com.br", XmlNFes = true, SpedFiscal = true };

            Assert.Empty(_fixture.Executar<IConfiguracaoEnvioArquivosContadorApplicationService>(s => s.Atualizar(configuracao)).Mensagens());
            var gravada = _fixture.Consultar<IConfiguracaoEnvioArquivosContadorApplicationService, ConfiguracaoEnvioArquivosContadorViewModel>(s => s.RecuperarPorEmpresaId(LoginCache.Empresa.Id));
            Assert.Equal("contador@teste.com.br", gravada.EmailDestinatario);
            Assert.True(gravada.XmlNFes);

            configuracao.EmailDestinatario = "escritorio@teste.com.br";
            configuracao.XmlNFes = false;
            Assert.Empty(_fixture.Executar<IConfiguracaoEnvioArquivosContadorApplicationService>(s => s.Atualizar(configuracao)).Mensagens());
            gravada = _fixture.Consultar<IConfiguracaoEnvioArquivosContadorApplicationService, ConfiguracaoEnvioArquivosContadorViewModel>(s => s.RecuperarPorEmpresaId(LoginCache.Empresa.Id));
            Assert.Equal("escritorio@teste.com.br", gravada.EmailDestinatario);
            Assert.False(gravada.XmlNFes);
            // SpedFiscal was not changed in the second write, so it must come through the update
            // untouched.
            Assert.True(gravada.SpedFiscal);
        }

        [Fact]
        public void Configuracao_sem_email_deixa_notificacao_e_nada_muda()
        {
            // The record may not exist yet, hence the null-conditional reads below. The test
            // compares before with after rather than with fixed values, because earlier tests may
            // have written the record.
            var antes = _fixture.Consultar<IConfiguracaoEnvioArquivosContadorApplicationService, ConfiguracaoEnvioArquivosContadorViewModel>(s => s.RecuperarPorEmpresaId(LoginCache.Empresa.Id));

            var notificacoes = _fixture.Executar<IConfiguracaoEnvioArquivosContadorApplicationService>(s => s.Atualizar(new ConfiguracaoEnvioArquivosContadorViewModel { EmpresaId = LoginCache.Empresa.Id, XmlCompras = true }));

            // The error is keyed by the property name, not by its message text.
            Assert.Contains(notificacoes, x => x.Key == "EmailDestinatario");
            var depois = _fixture.Consultar<IConfiguracaoEnvioArquivosContadorApplicationService, ConfiguracaoEnvioArquivosContadorViewModel>(s => s.RecuperarPorEmpresaId(LoginCache.Empresa.Id));
            Assert.Equal(antes?.EmailDestinatario, depois?.EmailDestinatario);
            Assert.Equal(antes?.XmlCompras, depois?.XmlCompras);
        }
    }
}
