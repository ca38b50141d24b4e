/*
 * Outgoing email data: recipient, subject, body and attachments. The attachment list starts empty,
 * so attachments can be added without a null check.
 */
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Mensagens
{
    public class EmailViewModel
    {
        public string Destinatario { get; set; }
        public string Assunto { get; set; }
        public string Corpo { get; set; }
        public List<EmailAnexoViewModel> Anexos { get; set; } = new List<EmailAnexoViewModel>();
    }

}
