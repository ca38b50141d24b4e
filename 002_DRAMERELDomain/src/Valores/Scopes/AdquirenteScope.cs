/*
 * FluentValidation rules for an Adquirente. They require a supplier key and a company, and cap the
 * length of the identification and network name. The two text fields are optional, because a
 * length check lets null pass.
 */
using FluentValidation;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.Valores.Scopes;

public class AdquirenteScope : AbstractValidator<Adquirente>
{
    public AdquirenteScope()
    {
        FornecedorIdScope();
        EmpresaIdScope();
        IdentificacaoScope();
        NomeRedeScope();
    }

    private void FornecedorIdScope()
    {
        RuleFor(x => x.FornecedorId).NotEqual(Guid.Empty).WithMessage("Informe o fornecedor adquirente").NotNull().WithMessage("Informe o fornecedor adquirente");
    }

    private void EmpresaIdScope()
    {
        // The custom rule rejects only the value zero; any other value passes this rule.
        RuleFor(x => x.EmpresaId).Custom((empresaId, context) =>
        {
            if (empresaId == 0)
            {
                context.AddFailure("Informe a empresa para o adquirente.");
            }
        });
    }

    private void IdentificacaoScope()
    {
        // There is no NotEmpty here, so a null or empty identification is valid and only text
        // longer than 150 characters fails.
        RuleFor(x => x.Identificacao).MaximumLength(150).WithMessage("O tamanho máximo para a identificação do adquirente é de 150 caracteres.");
    }

    private void NomeRedeScope()
    {
        RuleFor(x => x.NomeRede).MaximumLength(100).WithMessage("O tamanho máximo para o nome da rede adquirente é de 100 caracteres.");
    }
}
