/*
 * Validates a Pessoa record covering name, documents, address and contact fields. The constructor
 * registers fourteen rules, one per property, and Validate evaluates each independently, so a
 * record with several oversized fields gets one message per field. Apart from Apelido and the
 * CpfCnpj document check, every rule only caps string length, and null values pass those caps.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class PessoaScope : AbstractValidator<Pessoa>
    {
        public PessoaScope()
        {
            NomeScopeValido();

            ApelidoScopeValido();

            CpfCnpjScopeValido();

            RgScopeValido();

            IeScopeValido();

            LogradouroScopeValido();

            NumeroScopeValido();

            ComplementoScopeValido();

            BairroScopeValido();

            CepScopeValido();

            TelefoneScopeValido();

            CelularScopeValido();

            FaxScopeValido();

            EmailScopeValido();
        }

        private void NomeScopeValido()
        {
            // Length(0, 100) sets only an upper bound: an empty or null Nome passes, so Apelido is
            // the one name field that is required.
            RuleFor(c => c.Nome)
                .Length(0, 100)
                .WithMessage("O nome ou razão social não pode ser maior que 100 caracteres.");
        }

        private void ApelidoScopeValido()
        {
            // NotEmpty rejects null, empty and whitespace-only text; when it fails, MaximumLength
            // still runs and passes, so only the first message appears.
            RuleFor(c => c.Apelido)
                .NotEmpty()
                .WithMessage("Informe o apelido ou o nome fantasia.")
                .MaximumLength(100)
                .WithMessage("O apelido ou nome fantasia não pode ser maior que 100 caracteres.");
        }

        private void CpfCnpjScopeValido()
        {
            // Validity comes entirely from the value object's DocumentoValido flag; this rule adds
            // no length or format check of its own.
            RuleFor(c => c.CpfCnpj)
                .Must(c => c.DocumentoValido)
                .WithMessage("O CPF / CNPJ não é válido.");
        }

        private void RgScopeValido()
        {
            RuleFor(c => c.Rg)
                .Length(0, 20)
                .WithMessage("A quantidade de caracteres para o RG não pode ser maior que 20");
        }

        private void IeScopeValido()
        {
            RuleFor(c => c.IE)
                .Length(0, 20)
                .WithMessage("A Inscrição Estadual não pode ser maior que 20 caracteres");
        }

        private void LogradouroScopeValido()
        {
            RuleFor(c => c.Logradouro)
                .Length(0, 150)
                .WithMessage("O endereço não pode ser maior que 150 caracteres");
        }

        private void NumeroScopeValido()
        {
            RuleFor(c => c.Numero)
                .Length(0, 10)
                .WithMessage("O número do endereço não pode ser maior que 10 caracteres");
        }

        private void ComplementoScopeValido()
        {
            RuleFor(c => c.Complemento)
                .Length(0, 150)
                .WithMessage("O complemento não pode ser maior que 150 caracteres");
        }

        private void BairroScopeValido()
        {
            RuleFor(c => c.Bairro)
                .Length(0, 100)
                .WithMessage("O bairro não pode ser maior que 100 caracteres");
        }

        private void CepScopeValido()
        {
            // The bound is inclusive: a 9-character value passes and a 10-character one fails.
            RuleFor(c => c.Cep)
                .Length(0, 9)
                .WithMessage("O CEP não pode ser maior que 9 caracteres");
        }

        private void EmailScopeValido()
        {
            // Email has a far larger cap than the other fields and no format check, so any text up
            // to 5000 characters passes.
            RuleFor(c => c.Email)
                .MaximumLength(5000)
                .WithMessage("O tamanho máximo para o email é de 5000 caracteres");
        }

        private void TelefoneScopeValido()
        {
            // Telefone, Celular and Fax share the same 25-character bound, and each reports its
            // own message.
            RuleFor(c => c.Telefone)
                .Length(0, 25)
                .WithMessage("O telefone pode ter até 25 caracateres.");
        }

        private void CelularScopeValido()
        {
            RuleFor(c => c.Celular)
                .Length(0, 25)
                .WithMessage("O celular pode ter até 25 caracateres.");
        }

        private void FaxScopeValido()
        {
            RuleFor(c => c.Fax)
                .Length(0, 25)
                .WithMessage("O fax pode ter até 25 caracateres.");
        }

    }
}
