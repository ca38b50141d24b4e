/*
 * Validates a Cliente with FluentValidation. The constructor registers three independent rule
 * chains: a non-negative credit limit, a closing day whose range depends on the closing mode, and
 * an observation of at most 1000 characters.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using System.Linq.Expressions;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ClienteScope : AbstractValidator<Cliente>
    {
        public ClienteScope()
        {
            LimiteCreditoScopeValido();
            DiaFechamentoScopeValido();
            ObservacaoScopeValido();
        }

        private void LimiteCreditoScopeValido()
        {
            RuleFor(c => c.LimiteCredito)
                .GreaterThanOrEqualTo(0)
                .WithMessage("O valor do limite de crédito não pode ser menor que zero.");
        }

        private void ObservacaoScopeValido()
        {
            // A lower bound of 0 accepts an empty observation, and null is skipped by the length
            // check.
            RuleFor(c => c.Observacao)
                .Length(0, 1000)
                .WithMessage("A observação não pode ser maior que 1000 caracteres.");
        }

        private void DiaFechamentoScopeValido()
        {
            // Each When applies only to the validator just before it. Under DiaEspecifico the day
            // must be 1 to 31, so 0 or 32 fails. Under DiasCorridos any value above zero passes,
            // such as 45. Any other mode checks nothing.
            RuleFor(c => c.DiaFechamento)
                .InclusiveBetween((byte)1, (byte)31)
                .When(x => x.FormaFechamento == EFormaFechamento.DiaEspecifico, ApplyConditionTo.CurrentValidator)
                .WithMessage("O dia de vencimento deve estar entre 1 e 31.")
                .GreaterThan((byte)0)
                .When(x => x.FormaFechamento == EFormaFechamento.DiasCorridos, ApplyConditionTo.CurrentValidator)
                .WithMessage("Informe a quantidade de dias corridos!");
        }
    }
}
