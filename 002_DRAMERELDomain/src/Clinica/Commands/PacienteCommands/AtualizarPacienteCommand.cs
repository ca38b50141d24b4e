/*
 * Update command for a patient with the same fields as the insert command, all passed straight to
 * its base constructor.
 */
using System;

namespace DRAMEREL.Domain.Clinica.Commands.PacienteCommands;

public class AtualizarPacienteCommand : InserirPacienteCommand
{
    public AtualizarPacienteCommand(Guid id, string nome, DateTime? dataNascimento, Guid pacienteTipoId, Guid racaId, string observacao)
        : base(id, nome, dataNascimento, pacienteTipoId, racaId, observacao)
    {
    }
}
