/*
 * Insert command for a Raca, carrying its id and name, both fixed at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Clinica.Commands.RacaCommands;

public class InserirRacaCommand : Command
{
    public InserirRacaCommand(Guid id, string nomeRaca)
    {
        Id = id;
        NomeRaca = nomeRaca;
    }

    public Guid Id { get; private set; }
    public string NomeRaca { get; private set; }
}
