/*
 * Request holding a company id, the bounds DataInicial and DataFinal, and the four switches NFe,
 * NFCe, Sat and Compra, all fixed by the constructor. Unlike the other commands here, it does not
 * derive from Command.
 */
using System;

namespace DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands
{
    public class RecuperarBackupArquivoXmlCommand
    {
        public RecuperarBackupArquivoXmlCommand(byte empresaId, DateTime dataInicial, DateTime dataFinal, bool nFe, bool nFCe, bool sat, bool compra)
        {
            EmpresaId = empresaId;
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            NFe = nFe;
            NFCe = nFCe;
            Sat = sat;
            Compra = compra;
        }

        public byte EmpresaId { get; private set; }

        public DateTime DataInicial { get; private set; }

        public DateTime DataFinal { get; private set; }

        public bool NFe { get; private set; }

        public bool NFCe { get; private set; }

        public bool Sat { get; private set; }

        public bool Compra { get; private set; }
    }
}
