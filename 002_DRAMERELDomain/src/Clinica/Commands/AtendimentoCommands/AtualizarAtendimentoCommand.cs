/*
 * Update command with exactly the insert command's fields, including its Anexos list, all passed
 * to the base constructor.
 */
using System;

namespace DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;

public class AtualizarAtendimentoCommand : InserirAtendimentoCommand
{
    public AtualizarAtendimentoCommand(Guid id, Guid clienteId, Guid pacienteId, Guid usuarioId, byte empresaId, string prontuario)
        : base(id, clienteId, pacienteId, usuarioId, empresaId, prontuario)
    {
    }
}
