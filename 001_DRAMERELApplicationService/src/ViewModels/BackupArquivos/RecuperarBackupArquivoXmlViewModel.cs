using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.BackupArquivos
{
    /// <summary>
    /// Search for backups by company and period; the four flags choose which document kinds are
    /// listed.
    /// </summary>
    public class RecuperarBackupArquivoXmlViewModel
    {
        public byte EmpresaId { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataInicial { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataFinal { get; set; }
        public bool NFe { get; set; }
        public bool NFCe { get; set; }
        public bool Sat { get; set; }
        public bool Compra { get; set; }
    }
}
