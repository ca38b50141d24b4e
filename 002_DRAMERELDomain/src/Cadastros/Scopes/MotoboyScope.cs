/*
 * Builds a validator for Motoboy whose constructor registers the name, Cpf, phone and note rules
 * in that order. Validate runs them all and returns every failure, so one call can report several
 * messages at once.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class MotoboyScope : AbstractValidator<Motoboy>
    {
        public MotoboyScope()
        {
            NomeScope();
            CpfScope();
            TelefoneScope();
            ObservacaoScope();
        }

        private void ObservacaoScope()
        {
            RuleFor(x => x.Observacao)
                .MaximumLength(500)
                .WithMessage("O tamanho máximo para a observação (500 caracteres) foi excedido.");
        }
        
        private void TelefoneScope()
        {
            RuleFor(x => x.Telefone)
                .MaximumLength(60)
                .WithMessage("O tamanho máximo para o telefone (60 caractesres) foi excedido.");
        }

        private void CpfScope()
        {
            // The document check is delegated to the value object's DocumentoValido flag; this
            // rule adds no format or length check of its own, and it reuses the message text used
            // for CpfCnpj in PessoaScope.
            RuleFor(x => x.Cpf)
                .Must(x => x.DocumentoValido)
                .WithMessage("O CPF / CNPJ não é válido.");
        }

        private void NomeScope()
        {
            // A null name fails both NotNull, with its default text, and NotEmpty, with the custom
            // message; a 151-character name fails only the cap.
            RuleFor(x => x.Nome)
                .NotNull()
                .NotEmpty()
                .WithMessage("Informe o nome do motoboy")
                .MaximumLength(150)
                .WithMessage("O tamanho máximo (150 caracteres) para o nome do motoboy foi excedido.");
        }
    }
}
