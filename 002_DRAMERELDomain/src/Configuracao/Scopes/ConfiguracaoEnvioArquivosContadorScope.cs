/*
 * FluentValidation rules for the accountant file settings. Only EmailDestinatario is checked, and
 * only for null, so an empty string passes.
 */
using FluentValidation;
using DRAMEREL.Domain.Configuracao.Entities;

namespace DRAMEREL.Domain.Configuracao.Scopes
{
    public class ConfiguracaoEnvioArquivosContadorScope : AbstractValidator<ConfiguracaoEnvioArquivosContador>
    {
        public ConfiguracaoEnvioArquivosContadorScope()
        {
            EmailDestinatarioScope();
        }

        private void EmailDestinatarioScope()
        {
            RuleFor(x => x.EmailDestinatario)
                .NotNull().WithMessage("Informe o email do destinário!");
        }
    }
}
