/*
 * Insert command for a patient type, carrying its id and type name, both fixed at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Clinica.Commands.PacienteTipoCommands;

public class InserirPacienteTipoCommand : Command
{
    public InserirPacienteTipoCommand(Guid id, string nomeTipo)
    {
        Id = id;
        NomeTipo = nomeTipo;
    }

    public Guid Id { get; private set; }
    public string NomeTipo { get; private set; }
}
