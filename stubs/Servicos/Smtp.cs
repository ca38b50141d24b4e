// Stand-in for the SMTP server a company sends e-mail through (Empresa.ServidorEmail, used by MyEmail's
// SmtpClient): an SMTP server of the SmtpServer package on 127.0.0.1, started with the stand-in server on
// the port given as --smtp-porta or else a free one (Smtp.Porta tells which). It offers AUTH (PLAIN,
// LOGIN) without TLS: a mailbox of Dados/smtp-contas.txt ("address;password" lines) has a password, so
// it must log in with it before it may send; any other sender is taken as it comes. Each message
// received is kept in Smtp.Mensagens (sender, recipients, subject, body, attachments, read with MimeKit)
// and written as an .eml file to the folder Smtp.Pasta (Correio/ beside the program).
using System.Buffers;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using MimeKit;
using SmtpServer;
using SmtpServer.Authentication;
using SmtpServer.Mail;
using SmtpServer.Protocol;
using SmtpServer.Storage;

namespace DRAMEREL.Stubs.Servicos
{
    public static class Smtp
    {
        public record Anexo(string Nome, byte[] Bytes);
        public record Mensagem(string Remetente, List<string> Destinatarios, string Assunto, string Corpo, List<Anexo> Anexos);

        public static int Porta { get; private set; }
        public static string Pasta { get; } = Path.Combine(AppContext.BaseDirectory, "Correio");
        public static ConcurrentQueue<Mensagem> Mensagens { get; } = new();

        public static void Mapear(WebApplication app)
        {
            var contas = Servidor.LerDados("smtp-contas.txt").Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(l => l.Split(';')).ToDictionary(c => c[0], c => c[1], StringComparer.OrdinalIgnoreCase);
            Porta = int.TryParse(app.Configuration["smtp-porta"], out var porta) ? porta : PortaLivre();
            var opcoes = new SmtpServerOptionsBuilder().ServerName("127.0.0.1")
                .Endpoint(e => e.Endpoint(new IPEndPoint(IPAddress.Loopback, Porta)).AllowUnsecureAuthentication(true)).Build();
            var servicos = new SmtpServer.ComponentModel.ServiceProvider();
            servicos.Add(new DelegatingUserAuthenticator((usuario, senha) => !contas.TryGetValue(usuario, out var certa) || certa == senha));
            servicos.Add(new DelegatingMailboxFilter((ISessionContext sessao, IMailbox de) => !contas.ContainsKey(de.AsAddress())
                || (sessao.Authentication.IsAuthenticated && string.Equals(sessao.Authentication.User, de.AsAddress(), StringComparison.OrdinalIgnoreCase))));
            servicos.Add(new Caixa());
            var servidor = new SmtpServer.SmtpServer(opcoes, servicos);
            app.Lifetime.ApplicationStarted.Register(() =>
            {
                _ = servidor.StartAsync(app.Lifetime.ApplicationStopping);
                Console.WriteLine($"SMTP: 127.0.0.1:{Porta}, mensagens em {Pasta}");
            });
        }

        private static int PortaLivre()
        {
            var ouvinte = new TcpListener(IPAddress.Loopback, 0);
            ouvinte.Start();
            var porta = ((IPEndPoint)ouvinte.LocalEndpoint).Port;
            ouvinte.Stop();
            return porta;
        }

        private class Caixa : MessageStore
        {
            public override Task<SmtpResponse> SaveAsync(ISessionContext sessao, IMessageTransaction transacao, ReadOnlySequence<byte> dados, CancellationToken cancelamento)
            {
                var bytes = dados.ToArray();
                Directory.CreateDirectory(Pasta);
                File.WriteAllBytes(Path.Combine(Pasta, $"{DateTime.Now:yyyyMMdd-HHmmss}-{Guid.NewGuid():N}.eml"), bytes);
                var mime = MimeMessage.Load(new MemoryStream(bytes));
                var anexos = mime.Attachments.OfType<MimePart>().Select(a =>
                {
                    using var conteudo = new MemoryStream();
                    a.Content.DecodeTo(conteudo);
                    return new Anexo(a.FileName, conteudo.ToArray());
                }).ToList();
                Mensagens.Enqueue(new Mensagem(transacao.From.AsAddress(), transacao.To.Select(t => t.AsAddress()).ToList(), mime.Subject, mime.HtmlBody ?? mime.TextBody, anexos));
                return Task.FromResult(SmtpResponse.Ok);
            }
        }
    }
}
