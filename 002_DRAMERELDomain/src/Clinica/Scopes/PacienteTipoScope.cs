/*
 * Validates PacienteTipo by requiring NomeTipo to be non-null, non-empty and at most 100
 * characters. Rules take effect only if the constructor calls the method that registers them.
 */
using FluentValidation;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Domain.Clinica.Scopes
{
    public class PacienteTipoScope : AbstractValidator<PacienteTipo>
    {
        public PacienteTipoScope() 
        {
            NomeTipoScope();
        }

        void NomeTipoScope()
        {
            RuleFor(x => x.NomeTipo)
                .NotNull().WithMessage("Informe o nome do tipo de paciente.")
                .NotEmpty().WithMessage("Informe o nome do tipo de paciente.")
                .MaximumLength(100).WithMessage("O nome do tipo de paciente não pode ser marior que 100 caracteres");
        }
    }
}
