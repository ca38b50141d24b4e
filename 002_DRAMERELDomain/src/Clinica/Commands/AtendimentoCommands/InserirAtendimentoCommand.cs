/*
 * Insert command for an Atendimento, carrying the client, patient, user, company, record text and
 * attached files.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;

public class InserirAtendimentoCommand : Command
{
    public InserirAtendimentoCommand(Guid id, Guid clienteId, Guid pacienteId, Guid usuarioId, byte empresaId, string prontuario)
    {
        Id = id;
        ClienteId = clienteId;
        PacienteId = pacienteId;
        UsuarioId = usuarioId;
        EmpresaId = empresaId;
        Prontuario = prontuario;
    }

    public Guid Id { get; private set; }
    public Guid ClienteId { get; private set; }
    public Guid PacienteId { get; private set; }
    public Guid UsuarioId { get; private set; }
    public byte EmpresaId { get; private set; }
    public string Prontuario { get; private set; }
    /// <summary>
    /// Starts as an empty list and has a public setter, so callers add files after construction.
    /// The handler calls Any and Select on it, so it must not be set to null.
    /// </summary>
    public List<AtendimentoAnexoCommand> Anexos { get; set; } = new List<AtendimentoAnexoCommand>();
}
