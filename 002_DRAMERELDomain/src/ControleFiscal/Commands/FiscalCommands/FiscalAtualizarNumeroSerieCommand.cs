/*
 * Command holding a record Id with the NumeroNota and Serie meant for it; private setters fix all
 * three at construction.
 */
using System;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands
{
    public class FiscalAtualizarNumeroSerieCommand : Core.Commands.Command
    {
        public FiscalAtualizarNumeroSerieCommand(Guid id, int numeroNota, int serie)
        {
            Id = id;
            NumeroNota = numeroNota;
            Serie = serie;
        }

        public Guid Id { get; private set; }
        public int NumeroNota { get; private set; }
        public int Serie { get; private set; }
    }
}
