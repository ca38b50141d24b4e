/*
 * Raca entity holding only a name and the patients linked to it. EhValido validates it with
 * RacaScope, stores the outcome in ValidationResult and returns IsValid.
 */
using DRAMEREL.Domain.Clinica.Scopes;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Clinica.Entities;

public class Raca : Entity
{
    protected Raca()
    {
    }

    public Raca(Guid id, string nomeRaca)
    {
        Id = id;
        NomeRaca = nomeRaca;
    }

    public string NomeRaca { get; private set; }

    public virtual ICollection<Paciente> Pacientes { get; set; }

    public override bool EhValido()
    {
        ValidationResult = new RacaScope().Validate(this);
        return ValidationResult.IsValid;
    }
}
