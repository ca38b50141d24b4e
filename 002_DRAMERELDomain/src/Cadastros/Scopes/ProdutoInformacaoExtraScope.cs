/*
 * Validates a ProdutoInformacaoExtra with FluentValidation. The constructor registers one rule per
 * property, and the rules run only when a caller validates an instance. Each failing rule adds its
 * message to the result.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ProdutoInformacaoExtraScope : AbstractValidator<ProdutoInformacaoExtra>
    {
        /// <summary>
        /// Registration order here sets the order in which failures are reported. A scope method
        /// left out of this list is never checked.
        /// </summary>
        public ProdutoInformacaoExtraScope()
        {
            CodigoExtraScope();
            DescricaoScope();
            ObservacaoScope();
            Linha1Scope();
            Linha2Scope();
            Linha3Scope();
            Linha4Scope();
            Linha5Scope();
        }

        private void CodigoExtraScope()
        {
            // GreaterThan(0) rejects zero and negatives, so a code of 0 fails while 1 passes.
            RuleFor(x => x.CodigoExtra)
                .GreaterThan(0)
                .WithMessage("Informe o código para a informação extra.");
        }

        private void Linha5Scope()
        {
            // Length rules skip null, so an empty line slot passes, while a 57-character line
            // fails; Linha1 through Linha4 share the same 56 limit.
            RuleFor(x => x.Linha5)
                .MaximumLength(56)
                .WithMessage("O tamanho máximo para a linha é de 56 caracteres");
        }

        private void Linha4Scope()
        {
            RuleFor(x => x.Linha4)
                .MaximumLength(56)
                .WithMessage("O tamanho máximo para a linha é de 56 caracteres");
        }

        private void Linha3Scope()
        {
            RuleFor(x => x.Linha3)
                .MaximumLength(56)
                .WithMessage("O tamanho máximo para a linha é de 56 caracteres");
        }

        private void Linha2Scope()
        {
            RuleFor(x => x.Linha2)
                .MaximumLength(56)
                .WithMessage("O tamanho máximo para a linha é de 56 caracteres");
        }

        private void Linha1Scope()
        {
            RuleFor(x => x.Linha1)
                .MaximumLength(56)
                .WithMessage("O tamanho máximo para a linha é de 56 caracteres");
        }

        private void ObservacaoScope()
        {
            RuleFor(x => x.Observacao)
                .MaximumLength(100)
                .WithMessage("O tamanho máximo para a observação é 100 caracteres");
        }

        private void DescricaoScope()
        {
            // Each WithMessage binds to the validator just before it, so the last message belongs
            // to MaximumLength. NotEmpty also rejects an empty or whitespace-only string.
            RuleFor(x => x.Descricao)
                .NotNull().WithMessage("Informe a descrição")
                .NotEmpty().WithMessage("Informe a descrição")
                .MaximumLength(60)
                .WithMessage("Tamanho máximo para a descrição é de 60 caracteres");
        }
    }
}
