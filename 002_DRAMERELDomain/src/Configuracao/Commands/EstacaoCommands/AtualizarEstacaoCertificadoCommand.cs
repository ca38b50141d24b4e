/*
 * Message that sets the certificate serial number one station uses for one company.
 * EstacaoCommandHandler updates the existing station–company pair or inserts a new one without a
 * password.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands
{
    public class AtualizarEstacaoCertificadoCommand : Command
    {
        public AtualizarEstacaoCertificadoCommand(Guid estacaoId, byte empresaId, string serialNumber)
        {
            EstacaoId = estacaoId;
            EmpresaId = empresaId;
            SerialNumber = serialNumber;
        }

        public Guid EstacaoId { get; private set; }
        public byte EmpresaId { get; private set; }
        public string SerialNumber { get; private set; }
    }
}
