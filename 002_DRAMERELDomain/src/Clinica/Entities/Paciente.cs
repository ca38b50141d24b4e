/*
 * Patient entity with a name, optional birth date, type and Raca, plus navigation to its
 * atendimentos. EhValido runs PacienteScope on the current state, keeps the result in
 * ValidationResult and returns whether it passed.
 */
using DRAMEREL.Domain.Clinica.Scopes;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Clinica.Entities;

public class Paciente : Entity
{
    protected Paciente()
    {
    }

    public Paciente(Guid id, string nome, DateTime? dataNascimento, Guid pacienteTipoId, Guid racaId, string observacao)
    {
        Id = id;
        Nome = nome;
        DataNascimento = dataNascimento;
        PacienteTipoId = pacienteTipoId;
        RacaId = racaId;
        Observacao = observacao;
    }

    public string Nome { get; private set; }
    public DateTime? DataNascimento { get; private set; }
    public Guid PacienteTipoId { get; private set; }
    public Guid RacaId { get; private set; }
    public string Observacao { get; private set; }

    public virtual PacienteTipo Tipo { get; set; }
    public virtual Raca Raca { get; set; }
    public virtual ICollection<Atendimento> Atendimentos { get; set; }

    /// <summary>
    /// Re-runs the scope on every call, so ValidationResult reflects the latest check.
    /// </summary>
    public override bool EhValido()
    {
        ValidationResult = new PacienteScope().Validate(this);
        return ValidationResult.IsValid;
    }
}
