namespace DRAMEREL.ApplicationService.ViewModels.Configuracao
{
    /// <summary>
    /// The certificate a station uses for one company: its serial number in the certificate store
    /// and its PIN.
    /// </summary>
    public class EstacaoCertificadoEmpresaViewModel
    {
        public byte EmpresaId { get; set; }
        public string CertificadoSerialNumber { get; set; }
        public string CertificadoSenha { get; set; }
    }
}
