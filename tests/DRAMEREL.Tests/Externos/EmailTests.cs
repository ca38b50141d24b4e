/*
 * Tests e-mail sending through the company's stored SMTP settings, with Smtp collecting whatever
 * arrives. The first test saves settings that point at the local server on Smtp.Porta, reads them
 * back, sends a message with one attachment and finds it by a unique subject. The second saves
 * empty settings and expects a notification and no delivery.
 */
using DRAMEREL.ApplicationService.Interfaces.Mensagens;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Mensagens;
using DRAMEREL.Stubs.Servicos;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Externos
{
    /// <summary>
    /// E-mail through the company's SMTP settings, against the SMTP stand-in.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class EmailTests
    {
        private readonly BancoFixture _banco;

        public EmailTests(BancoFixture banco)
        {
            _banco = banco;
        }

        [Fact]
        public void Email_com_anexo_chega_ao_servidor_com_assunto_e_destinatarios_pelas_configuracoes_gravadas()
        {
            var configuracao = new ServidorEmailViewModel { ServidorSmtp = "127.0.0.1", Porta = Smtp.Porta, Email = "loja@empresateste.com.br", Usuario = "EMPRESA TESTE", Senha = "senha-smtp-teste" };
            // The settings are stored under key 1, the same key passed to Enviar below.
            Assert.Empty(_banco.Executar<IEmailApplicationService>(s => s.AtualizarConfiguracaoSmtp(1, configuracao)));
            var lida = _banco.Consultar<IEmailApplicationService, ServidorEmailViewModel>(s => s.ObterConfiguracaoSmtp(1));
            // Equivalent compares the objects field by field, so every stored value, the password
            // included, must read back unchanged.
            Assert.Equivalent(configuracao, lida);

            // A fresh subject tells this message apart from any others Smtp holds across tests.
            var assunto = "Pedido " + Guid.NewGuid().ToString("N");
            var email = new EmailViewModel { Destinatario = "cliente@teste.com.br; contador@teste.com.br", Assunto = assunto, Corpo = "<p>Segue o pedido.</p>" };
            email.Anexos.Add(new EmailAnexoViewModel { NomeArquivo = "pedido.txt", Bytes = "PEDIDO 1"u8.ToArray() });
            Assert.Empty(_banco.Executar<IEmailApplicationService>(s => s.Enviar(1, email)));

            var recebida = Smtp.Mensagens.Single(m => m.Assunto == assunto);
            Assert.Equal("loja@empresateste.com.br", recebida.Remetente);
            // The recipient string, separated by a semicolon and a space, must arrive split into
            // two addresses in their original order.
            Assert.Equal(new[] { "cliente@teste.com.br", "contador@teste.com.br" }, recebida.Destinatarios);
            Assert.Equal("<p>Segue o pedido.</p>", recebida.Corpo);
            Assert.Equal(("pedido.txt", "PEDIDO 1"), (recebida.Anexos.Single().Nome, System.Text.Encoding.UTF8.GetString(recebida.Anexos.Single().Bytes)));
        }

        [Fact]
        public void Empresa_sem_servidor_smtp_recebe_notificacao_e_nada_e_enviado()
        {
            var email = new EmailViewModel { Destinatario = "cliente@teste.com.br", Assunto = "Sem servidor", Corpo = "x" };
            Assert.Empty(_banco.Executar<IEmailApplicationService>(s => s.AtualizarConfiguracaoSmtp(1, new ServidorEmailViewModel())));
            var notificacoes = _banco.Executar<IEmailApplicationService>(s => s.Enviar(1, email));

            Assert.Contains(notificacoes, n => n.Value.Contains("SMTP"));
            // The check is by subject, since Smtp may still hold messages from the other test.
            Assert.DoesNotContain(Smtp.Mensagens, m => m.Assunto == "Sem servidor");
        }
    }
}
