/*
 * Validates a CompromissoRecurso with FluentValidation: the constructor registers a required
 * NomeRecurso of at most 200 characters and a required Cor, and these rules run whenever Validate
 * is called on an instance.
 */
using FluentValidation;
using DRAMEREL.Domain.Agenda.Entities;

namespace DRAMEREL.Domain.Agenda.Scopes
{
    public class CompromissoRecursoScope : AbstractValidator<CompromissoRecurso>
    {
        public CompromissoRecursoScope()
        {
            NomeTipoScope();
            CorScope();
        }

        private void CorScope()
        {
            RuleFor(x => x.Cor).NotNull().NotEmpty()
                .WithMessage("Informe a cor para o tipo de compromisso");
        }

        private void NomeTipoScope()
        {
            // WithMessage sets the text only for the check just before it, so NotNull keeps the
            // library's default text while NotEmpty and MaximumLength get their own.
            RuleFor(x => x.NomeRecurso)
                .NotNull().NotEmpty().WithMessage("Informe o nome do tipo de compromisso")
                .MaximumLength(200).WithMessage("O tamanho máximo de 200 caracteres");
        }
    }
}
