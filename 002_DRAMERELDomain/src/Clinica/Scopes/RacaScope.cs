/*
 * Validates Raca by requiring NomeRaca to be non-null, non-empty and at most 100 characters. The
 * rule is registered from the constructor.
 */
using FluentValidation;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Domain.Clinica.Scopes
{
    public class RacaScope: AbstractValidator<Raca>
    {
        public RacaScope()
        {
            NomeRacaScope();
        }

        void NomeRacaScope()
        {
            RuleFor(x => x.NomeRaca)
                .NotNull().WithMessage("Informe o nome do raça de paciente.")
                .NotEmpty().WithMessage("Informe o nome do raça de paciente.")
                .MaximumLength(100).WithMessage("O nome do raça de paciente não pode ser marior que 100 caracteres");  
        }
    }
}
