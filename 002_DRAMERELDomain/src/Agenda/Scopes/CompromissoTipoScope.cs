/*
 * FluentValidation rules for CompromissoTipo: a required name of at most 200 characters and a
 * non-default color.
 */
using FluentValidation;
using DRAMEREL.Domain.Agenda.Entities;

namespace DRAMEREL.Domain.Agenda.Scopes
{
    public class CompromissoTipoScope : AbstractValidator<CompromissoTipo>
    {
        public CompromissoTipoScope()
        {
            NomeTipoScope();
            CorScope();
        }

        private void CorScope()
        {
            // Cor is an int, so NotNull always passes and NotEmpty rejects only 0; the custom
            // message attaches to NotEmpty alone.
            RuleFor(x => x.Cor)
                .NotNull()
                .NotEmpty()
                .WithMessage("Informe a cor para o tipo de compromisso");
        }

        private void NomeTipoScope()
        {
            // A null name fails both NotNull, with the library's default message, and NotEmpty,
            // with the custom one.
            RuleFor(x => x.NomeTipo)
                .NotNull()
                .NotEmpty()
                .WithMessage("Informe o nome do tipo de compromisso")
                .MaximumLength(200)
                .WithMessage("O tamanho máximo de 200 caracteres");
        }
    }
}
