/*
 * Patient type entity holding only a name and its patients. EhValido runs PacienteTipoScope on the
 * current state and keeps the result in ValidationResult.
 */
using DRAMEREL.Domain.Clinica.Scopes;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Clinica.Entities;

public class PacienteTipo : Entity
{
    protected PacienteTipo()
    {
    }

    public PacienteTipo(Guid id, string nomeTipo)
    {
        Id = id;
        NomeTipo = nomeTipo;
    }

    public string NomeTipo { get; private set; }

    public virtual ICollection<Paciente> Pacientes { get; set; }

    public override bool EhValido()
    {
        ValidationResult = new PacienteTipoScope().Validate(this);
        return ValidationResult.IsValid;
    }
}
