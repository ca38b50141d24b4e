/*
 * One company's certificate serial number and password for a station, used as an item of
 * BaseEstacaoCommand.Certificados. It does not derive from Command.
 */
namespace DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands
{
    public class CertificadoCommand
    {
        public CertificadoCommand(
            byte empresaId,
            string certificadoSerialNumber,
            string certificadoSenha
        )
        {
            EmpresaId = empresaId;
            CertificadoSerialNumber = certificadoSerialNumber;
            CertificadoSenha = certificadoSenha;
        }

        public byte EmpresaId { get; private set; }
        public string CertificadoSerialNumber { get; private set; }

        public string CertificadoSenha { get; private set; }
    }
}
