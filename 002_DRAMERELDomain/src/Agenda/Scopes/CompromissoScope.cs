/*
 * Validates a Compromisso with FluentValidation rules registered in the constructor. Assunto is
 * required and capped at 200 characters, Descricao and Endereco are capped at 5000, the start and
 * end dates must not be null, and CompromissoTipoId must not be empty. All rules are evaluated
 * when Validate is called. The date rules do not check the start against the end.
 */
using FluentValidation;
using DRAMEREL.Domain.Agenda.Entities;

namespace DRAMEREL.Domain.Agenda.Scopes
{
    public class CompromissoScope : AbstractValidator<Compromisso>
    {
        public CompromissoScope()
        {
            AssuntoScope();
            DescricaoScope();
            EnderecoScope();
            DataInicioScope();
            DataFimScope();
            CompromissoTipoScope();
        }

        private void CompromissoTipoScope()
        {
            // NotEmpty rejects the property type's default value, so an unset tipo id fails here.
            RuleFor(x => x.CompromissoTipoId).NotEmpty()
                .WithMessage("Informe o tipo do compromisso");
        }

        private void DataFimScope()
        {
            RuleFor(x => x.DataFim)
                .NotNull()
                .WithMessage("Informe a quando o comprimisso termina");
        }

        private void DataInicioScope()
        {
            RuleFor(x => x.DataInicio).NotNull()
                .WithMessage("Informe a quando o comprimisso se inicia");
        }

        private void EnderecoScope()
        {
            // MaximumLength does not fail on null, so Endereco is optional and is only limited
            // when present.
            RuleFor(x => x.Endereco).MaximumLength(5000)
                .WithMessage("O tamanho máximo para o endereço é de 5000 caracteres");
        }

        private void DescricaoScope()
        {
            RuleFor(x => x.Descricao).MaximumLength(5000)
                .WithMessage("O tamanho máximo para a descrição é de 5000 caracteres");
        }

        private void AssuntoScope()
        {
            // Only NotNull guards presence, so an empty Assunto passes; a 201-character one fails
            // the second check.
            RuleFor(x => x.Assunto).NotNull()
                .WithMessage("Informe o assunto do compromisso")
                .MaximumLength(200).WithMessage("O tamanho maximo para o assunto é de 200 caracteres.");
        }
    }
}
