/*
 * Validates a ContaContabil with FluentValidation. The constructor calls one private method per
 * property, and each method adds a single RuleFor chain, so the call order only sets the order in
 * which failures are reported. The rules cover the change date, the account number and name, the
 * nature, the type letter, the hierarchy level, the RFB reference and the CNPJ. The CNPJ rule
 * relies on the value object's own Documento and DocumentoValido instead of checking digits
 * itself.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
using System;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ContaContabilScope : AbstractValidator<ContaContabil>
    {
        public ContaContabilScope()
        {
            DataAlteracaoScopes();
            NumeroContaScopes();
            NomeContaScopes();
            NaturezaScopes();
            TipoScopes();
            NivelScopes();
            ContaReferenciaRFBScopes();
            CnpjScopes();
        }

        private void DataAlteracaoScopes()
        {
            // Compared by date with the local date at validation time, so any time today
            // passes.
            RuleFor(x => x.DataAlteracao)
                .NotNull()
                .WithMessage("Informe a data de alteração/inclusão da conta.")
                .Must(d => Convert.ToDateTime(d).Date <= DateTime.Today)
                .WithMessage("A data de alterção não pode ser maior que a data atual.");
        }

        private void NumeroContaScopes()
        {
            RuleFor(x => x.NumeroConta)
                .NotEmpty()
                .WithMessage("Informe o número da conta.")
                .NotNull()
                .WithMessage("Informe o número da conta.")
                .MaximumLength(60)
                .WithMessage("O tamanho máximo para o número da conta é de 60 caracteres.");
        }

        private void NomeContaScopes()
        {
            RuleFor(x => x.NomeConta)
                .NotEmpty()
                .WithMessage("Informe o nome da conta.")
                .NotNull()
                .WithMessage("Informe o nome da conta.")
                .MaximumLength(60)
                .WithMessage("O tamanho máximo para o nome da conta é de 60 caracteres.");
        }

        private void NaturezaScopes()
        {
            // IsInEnum rejects a value cast from an integer that matches no declared member of the
            // enum.
            RuleFor(x => x.Natureza)
                .IsInEnum()
                .WithMessage("Informe uma natureza válida para a conta contabil.");
        }

        private void TipoScopes()
        {
            // The comparison is case-sensitive: only uppercase 'S' or 'A' passes, so 'a' fails.
            RuleFor(x => x.Tipo)
                .Must(x => x == 'S' || x == 'A')
                .WithMessage("O valor deve ser 'A' para conta analitica ou 'S' para conta sintética.");
        }

        private void NivelScopes()
        {
            // GreaterThan(-1) lets level 0 and every higher level through, and only negative
            // levels fail.
            RuleFor(x => x.Nivel)
                .GreaterThan(-1)
                .WithMessage("Informe o nível da conta na hierarquia de contas.");
        }

        private void ContaReferenciaRFBScopes()
        {
            // The reference is optional: null or empty passes, and only a value longer than 60
            // characters fails.
            RuleFor(x => x.ContaReferenciaRFB)
                .MaximumLength(60)
                .WithMessage("O tamanho máximo para a conta referência RFB é de 60 caracteres.");
        }

        private void CnpjScopes()
        {
            // Custom reports failures under the name "Cnpj". An empty Documento adds nothing, an
            // invalid one is reported as an invalid CNPJ, and a valid one whose length is not 14,
            // such as an 11-digit CPF, is refused as a CPF.
            RuleFor(x => x.Cnpj)
                .Custom((x, y) =>
                {
                    if (!string.IsNullOrEmpty(x.Documento))
                        if (!x.DocumentoValido)
                        {
                            y.AddFailure("Cnpj", "O CNPJ é invalido.");
                        }
                        else if (x.Documento.Length != 14)
                            y.AddFailure("Cnpj", "Não é permitido a inclusão de CPF no campo CNPJ.");
                });
        }
    }
}
