/*
 * FluentValidation rules for Estacao, each registered by a private method called from the
 * constructor. Failures are reported in this order: name, fiscal document type, fiscal printer,
 * print layout, default user. Properties without a rule are not checked.
 */
using FluentValidation;
using DRAMEREL.Domain.Configuracao.Entities;

namespace DRAMEREL.Domain.Configuracao.Scopes
{
    public class EstacaoScope : AbstractValidator<Estacao>
    {
        public EstacaoScope()
        {
            NomeEstacaoScope();
            TipoDocumentoFiscalScope();
            ImpressoraFiscalScope();
            LayoutImpressaoScope();
            UsuarioDefaultIdScope();
        }

        private void UsuarioDefaultIdScope()
        {
            RuleFor(x => x.UsuarioDefaultId)
                .Custom((usuarioDefaultId, content) =>
                {
                    // Cross-field rule: when AutoAtendimento is true and UsuarioDefaultId has no
                    // value, a failure is added. Without self-service, a null user is accepted.
                    if (content.InstanceToValidate.AutoAtendimento && !usuarioDefaultId.HasValue)
                    {
                        content.AddFailure("É obrigatório informar um usuário para terminal com auto atendimento.");
                    }
                });
        }

        private void LayoutImpressaoScope()
        {
            RuleFor(x => x.LayoutImpressao)
                .IsInEnum().WithMessage("Informe o layout de impressão válido!");
        }

        private void NomeEstacaoScope()
        {
            // NotEmpty also rejects null and whitespace-only names, and a 101-character name fails
            // the length rule.
            RuleFor(x => x.NomeEstacao)
                .NotEmpty().WithMessage("Informe o nome da estação de trabalho.")
                .MaximumLength(100).WithMessage("O nome da estação de trabalho não pode ser maior que 100 caracteres.");
        }

        private void TipoDocumentoFiscalScope()
        {
            RuleFor(x => x.TipoDocumentoFiscal)
                 .IsInEnum().WithMessage("Informe um tipo de documento fiscal válido.");
        }

        private void ImpressoraFiscalScope()
        {
            // FluentValidation's Length(0, 300) lets null pass, so only strings longer than 300
            // characters fail.
            RuleFor(x => x.ImpressoraFiscal)
                .Length(0, 300)
                .WithMessage("A impressora fiscal não pode ter mais que 300 caracteres.");
        }
    }
}
