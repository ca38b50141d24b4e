/*
 * Validates a ClienteIndicacaoMarketing with FluentValidation, where the only rule caps Indicacao
 * at 150 characters.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ClienteIndicacaoMarketingScope : AbstractValidator<ClienteIndicacaoMarketing>
    {
        public ClienteIndicacaoMarketingScope()
        {
            IndicacaoScope();
        }

        private void IndicacaoScope()
        {
            // Only length is checked, so a null or empty Indicacao passes, because MaximumLength
            // skips null values.
            RuleFor(x => x.Indicacao)
                .MaximumLength(150)
                .WithMessage("Você ultrapassou o tamanho máximo de caracteres para o nome da indicação (150 caracteres).");
        }
    }
}
