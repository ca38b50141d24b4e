/*
 * Builds and sends one HTML email over SMTP. The constructor sets up the client and sender from
 * the server configuration, Enviar fills in recipients, subject, body and in-memory attachments
 * and sends synchronously, and Dispose releases everything. Recipients and attachments are added
 * to the single held message.
 */
using DRAMEREL.ApplicationService.ViewModels.Mensagens;
using DRAMEREL.Domain.Core.ValueObjects;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;

namespace DRAMEREL.ApplicationService.Services.Mensagens
{
    public class MyEmail : IDisposable
    {
        private MailMessage _email;
        private SmtpClient _smtp;

        public MyEmail(ConfiguracaoServidorEmail conf)
        {
            _smtp = new SmtpClient();
            _smtp.UseDefaultCredentials = false;
            _smtp.EnableSsl = conf.RequerConexaoSeguraSslTls;
            _smtp.Port = conf.Porta;
            _smtp.Host = conf.ServidorSmtp;
            _smtp.Credentials = new NetworkCredential(conf.Email, conf.Senha);
            // SmtpClient timeouts are in milliseconds, so 900000 is 15 minutes.
            _smtp.Timeout = 900000;
            _smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            // The host match ignores case, so "SMTP.Office365.com" also gets the STARTTLS target
            // name.
            if (conf.ServidorSmtp.ToLower().Contains("office365") || conf.ServidorSmtp.ToLower().Contains("outlook") || conf.ServidorSmtp.ToLower().Contains("live"))
            {
                _smtp.TargetName = "STARTTLS/" + conf.ServidorSmtp;
            }

            _email = new MailMessage();
            _email.IsBodyHtml = true;
            _email.From = new MailAddress(conf.Email, conf.Usuario);
        }

        public void Dispose()
        {
            // Disposing each attachment also releases the MemoryStream that Anexar wrapped.
            foreach (Attachment stream in _email.Attachments)
            {
                stream.Dispose();
            }

            _email.Attachments.Clear();
            _email.Attachments.Dispose();
            _email.Dispose();
            _smtp.Dispose();
        }

        public void Enviar(EmailViewModel email)
        {
            email.Destinatario.Split(';').Where(x => !string.IsNullOrWhiteSpace(x)).ToList().ForEach(x =>
            {
                _email.To.Add(new MailAddress(x.Trim()));
            });
            _email.Subject = email.Assunto;
            _email.Body = email.Corpo;
            email.Anexos.ForEach(x =>
            {
                Anexar(x);
            });
            _smtp.Send(_email);
        }

        private void Anexar(EmailAnexoViewModel anexo)
        {
            // The stream stays open until Dispose, because the attachment reads it during Send.
            MemoryStream memoryStream = new MemoryStream(anexo.Bytes);
            _email.Attachments.Add(new Attachment(memoryStream, anexo.NomeArquivo));
        }
    }
}
