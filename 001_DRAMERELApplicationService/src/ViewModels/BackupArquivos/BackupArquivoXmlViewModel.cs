using DRAMEREL.Domain.BackupArquivo.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.BackupArquivos
{
    /// <summary>
    /// A stored tax document, keyed by its 44-character access key.
    /// </summary>
    public class BackupArquivoXmlViewModel
    {
        public string ChaveAcesso { get; set; }
        public DateTime DataArquivo { get; set; }
        public byte EmpresaId { get; set; }
        public EEmissaoXml EmissaoXml { get; set; }
        public string ConteudoXml { get; set; }
    }
}
