/*
 * FluentValidation rules for Receita, registered in the constructor: a non-empty name, a non-empty
 * ProdutoId and a QuantidadeUnidade above zero, each with its own message.
 */
using FluentValidation;
using DRAMEREL.Domain.Receitas.Entities;

namespace DRAMEREL.Domain.Receitas.Scopes
{
    public class ReceitaScope : AbstractValidator<Receita>
    {
        public ReceitaScope()
        {
            NomeReceitaScope();
            ProdutoIdScope();
            QuantidadeScope();
        }

        private void QuantidadeScope()
        {
            // The comparison is strict, so 0 fails and 0.5 passes.
            RuleFor(x => x.QuantidadeUnidade).GreaterThan(0).WithMessage("Informe a quantidade de produção.");
        }

        private void ProdutoIdScope()
        {
            // NotEmpty on a Guid rejects Guid.Empty, so a default id fails.
            RuleFor(x => x.ProdutoId).NotEmpty().WithMessage("Informe o produto resultado.");
        }

        private void NomeReceitaScope()
        {
            RuleFor(x => x.NomeReceita).NotEmpty().WithMessage("Informe o nome da receita.");
        }
    }
}
