/*
 * Validates a Contador with FluentValidation, checking its own Cnpj and Crc and the fields of its
 * Pessoa. The constructor registers every rule once, through one private method per field, and a
 * caller then runs them through Validate. Most rules only cap the length of optional text. Besides
 * those, the city must be set, CpfCnpj and Cnpj must report themselves valid, and the email must
 * be well formed.
 */
using System;
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ContadorScope : AbstractValidator<Contador>
    {
        /// <summary>
        /// The order of these calls sets the order in which rules run, so failures come back in
        /// this order. Each method adds its rule to this validator instance and does nothing else.
        /// </summary>
        public ContadorScope()
        {
            NomeScope();
            ApelidoScope();
            LogradouroScope();
            NumeroScope();
            ComplementoScope();
            BairroScope();
            CidadeIdScope();            
            CepScope();
            CpfScope();
            CnpjScope();
            CrcScope();            
            RgScope();
            IeScope();
            TelefoneScope();
            CelularScope();
            FaxScope();
            EmailScope();
        }

        private void NomeScope()
        {
            // Length(0, 100) has a lower bound of zero, so an empty name passes and only a string
            // of 101 or more characters fails. The other Length rules below follow the same
            // pattern with their own caps.
            RuleFor(c => c.Pessoa.Nome)
               .Length(0, 100)
               .WithMessage("O nome ou razão social não pode ser maior que 100 caracteres.");            
        }

        private void ApelidoScope()
        {
            RuleFor(c => c.Pessoa.Apelido)
              .Length(0, 100)
              .WithMessage("O apelido ou nome fantasia não pode ser maior que 100 caracteres.");
        }

        private void LogradouroScope()
        {
            RuleFor(c => c.Pessoa.Logradouro)
                   .Length(0, 150).WithMessage("O endereço não pode ser maior que 150 caracteres");
        }

        private void NumeroScope()
        {
            RuleFor(c => c.Pessoa.Numero)
                   .Length(0, 10).WithMessage("O número do endereço não pode ser maior que 10 caracteres");
        }

        private void ComplementoScope()
        {
            RuleFor(c => c.Pessoa.Complemento)
                   .Length(0, 150).WithMessage("O complemento não pode ser maior que 150 caracteres");
        }

        private void BairroScope()
        {
            RuleFor(c => c.Pessoa.Bairro)
                   .Length(0, 100).WithMessage("O bairro não pode ser maior que 100 caracteres");
        }        

        private void CidadeIdScope()
        {
            // The rule targets Pessoa as a whole so one lambda can reject both cases: a null
            // CidadeId fails HasValue, and Guid.Empty fails the second test. Failures are reported
            // under the Pessoa property.
            RuleFor(c => c.Pessoa)
                    .Must(x => x.CidadeId.HasValue && x.CidadeId != Guid.Empty)
                   .WithMessage("Cidade do contador é obrigatória.");
        }
       
        private void CepScope()
        {
            // Nine characters fits a CEP written with its hyphen, for example "12345-678", which
            // is eight digits plus the hyphen.
            RuleFor(c => c.Pessoa.Cep)
                   .Length(0, 9).WithMessage("O CEP não pode ser maior que 9 caracteres");
        }

        private void CpfScope()
        {
            // Validity is not checked here: the rule only reads the DocumentoValido flag that the
            // CpfCnpj value reports about itself. The Cnpj rule below works the same way.
            RuleFor(c => c.Pessoa.CpfCnpj)
                    .Must(c => c.DocumentoValido)
                   .WithMessage("O CPF não é válido.");
        }

        private void CnpjScope()
        {
            RuleFor(c => c.Cnpj)
                    .Must(c => c.DocumentoValido)
                   .WithMessage("O CNPJ não é válido.");
        }

        private void CrcScope()
        {
            RuleFor(c => c.Crc)
                   .Length(0, 20).WithMessage("A quantidade de caracteres para o CRC não pode ser maior que 20");
        }

        private void RgScope()
        {
            RuleFor(c => c.Pessoa.Rg)
                   .Length(0, 20).WithMessage("A quantidade de caracteres para o RG não pode ser maior que 20");
        }

        private void IeScope()
        {
            RuleFor(c => c.Pessoa.IE)
                   .Length(0, 20).WithMessage("A Inscrição Estadual não pode ser maior que 20 caracteres");
        }
        private void TelefoneScope()
        {
            RuleFor(c => c.Pessoa.Telefone)
                   .Length(0, 15).WithMessage("O telefone pode ter até 15 caracateres.");
        }
        private void CelularScope()
        {
            RuleFor(c => c.Pessoa.Celular)
                   .Length(0, 15).WithMessage("O celular pode ter até 15 caracateres.");
        }
        private void FaxScope()
        {
            RuleFor(c => c.Pessoa.Fax)
                   .Length(0, 15).WithMessage("O fax pode ter até 15 caracateres.");
        }      
        private void EmailScope()
        {
            // Both checks in the chain apply, and each failing check adds its own message.
            // FluentValidation's EmailAddress and MaximumLength treat a null email as valid, so a
            // missing email passes.
            RuleFor(x => x.Pessoa.Email)
                .EmailAddress().WithMessage("E-mail do contador contador é inválido.")
                .MaximumLength(150).WithMessage("O tamanho máximo para o e-mail é 150 caracteres.");
        }
    }
}
