/*
 * Records, as a command that cannot change after construction, the moment files were last sent for
 * one company. The DateTime is stored exactly as passed, with its Kind left as the caller set it.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    public class AtualizarDataUltimoEnvioArquivosEscritorioCommand : Command
    {
        public AtualizarDataUltimoEnvioArquivosEscritorioCommand(byte empresaId, DateTime dataUltimoEnvio)
        {
            EmpresaId = empresaId;
            DataUltimoEnvio = dataUltimoEnvio;
        }

        public byte EmpresaId { get; private set; }
        public DateTime DataUltimoEnvio { get; private set; }
    }
}
