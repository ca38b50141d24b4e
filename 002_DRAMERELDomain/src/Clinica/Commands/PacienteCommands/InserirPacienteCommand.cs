/*
 * Insert command for a patient: name, optional birth date, type and Raca ids, and a note, all
 * fixed at construction. DataNascimento is nullable, so a patient can be registered without a
 * birth date.
 */
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Clinica.Commands.PacienteCommands;

public class InserirPacienteCommand : Command
{
    public InserirPacienteCommand(Guid id, string nome, DateTime? dataNascimento, Guid pacienteTipoId, Guid racaId, string observacao)
    {
        Id = id;
        Nome = nome;
        DataNascimento = dataNascimento;
        PacienteTipoId = pacienteTipoId;
        RacaId = racaId;
        Observacao = observacao;
    }

    public Guid Id { get; private set; }
    public string Nome { get; private set; }
    public DateTime? DataNascimento { get; private set; }
    public Guid PacienteTipoId { get; private set; }
    public Guid RacaId { get; private set; }
    public string Observacao { get; private set; }
}
