/*
 * Command to add a numbered section to an existing Balanco, carrying the new section id, the
 * parent Balanco id and the section number.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands
{
    public class InserirBalancoSecaoCommand : Command
    {
        public InserirBalancoSecaoCommand(Guid id, Guid balancoId, int numeroSecao)
        {
            Id = id;
            BalancoId = balancoId;
            NumeroSecao = numeroSecao;
        }

        public Guid Id { get; private set; }
        public Guid BalancoId { get; private set; }
        public int NumeroSecao { get; private set; }
    }
}
