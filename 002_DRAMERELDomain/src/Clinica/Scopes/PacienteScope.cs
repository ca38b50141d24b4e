/*
 * FluentValidation rules for Paciente: a required name of up to 200 characters, a birth date no
 * later than today, a required patient type and an observation of at most 5000 characters.
 */
using FluentValidation;
using DRAMEREL.Domain.Clinica.Entities;
using System;

namespace DRAMEREL.Domain.Clinica.Scopes
{
    public class PacienteScope : AbstractValidator<Paciente>
    {
        public PacienteScope()
        {
            NomeScope();
            DataNascimentoScope();
            PacienteTipoIdScope();
            ObservacaoScope();
        }

        void ObservacaoScope()
        {
            RuleFor(x => x.Observacao)
                .MaximumLength(5000).WithMessage("O tamanho máximo para a observação é de 5000 caracteres.");
        }

        void PacienteTipoIdScope()
        {
            // NotEmpty also rejects the property type's default value, not only null.
            RuleFor(x => x.PacienteTipoId)
                .NotNull().WithMessage("Informe o tipo do paciente.")
                .NotEmpty().WithMessage("Informe o tipo do paciente.");
        }

        void DataNascimentoScope()
        {
            // Today.AddDays(1) is evaluated once, when this validator is built, so the limit is
            // midnight after the construction day. A birth on that day passes; one on the
            // following day fails.
            RuleFor(x => x.DataNascimento)
                .LessThan(DateTime.Today.AddDays(1)).WithMessage("A data de nascimento do paciente não pode ser maior que hoje.");
        }

        void NomeScope()
        {
            RuleFor(x => x.Nome)
                .NotNull().WithMessage("Informe o nome do paciente")
                .NotEmpty().WithMessage("Informe o nome do paciente")
                .MaximumLength(200).WithMessage("O tamanho máximo para o nome do paciente é de 200 caracteres");
        }
    }
}
