/*
 * FluentValidation rules for LayoutRelatorio, registered from the constructor in this order: type,
 * description, REPX content.
 */
using FluentValidation;
using DRAMEREL.Domain.Configuracao.Entities;

namespace DRAMEREL.Domain.Configuracao.Scopes
{
    public class LayoutRelatorioScope : AbstractValidator<LayoutRelatorio>
    {
        public LayoutRelatorioScope()
        {
            TipoScope();
            DescricaoScope();
            REPXScope();
        }

        private void REPXScope()
        {
            RuleFor(x => x.REPX)
                .NotNull().WithMessage("Informe o conteúdo REPX para o relatório.");
        }

        private void DescricaoScope()
        {
            // NotNull lets an empty description through, so beyond null only a length over 150
            // fails.
            RuleFor(x => x.Descricao)
                .NotNull().WithMessage("Informe a descrição para o relatório")
                .MaximumLength(150).WithMessage("O tamanho máximo para a descrição é de 150 caracteres");
        }

        private void TipoScope()
        {
            // Tipo is a non-nullable enum, so the check that can fail here is IsInEnum, which
            // rejects values outside the declared members, such as a cast integer.
            RuleFor(x => x.Tipo)
                .NotNull().WithMessage("Informe o tipo do relatório")
                .IsInEnum().WithMessage("Informe um tipo de relatório válido");
        }

    }
}
