/*
 * FluentValidation rules for a ContaGrupo. They check the name length, restrict the operation type
 * to a single "D" or "C", cap the accounting account length, require valid enum values for group
 * and accounting type, and forbid negative order and level numbers. Every validator in a chain
 * runs, so one bad value can produce several messages.
 */
using FluentValidation;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.Valores.Scopes;

public class ContaGrupoScope : AbstractValidator<ContaGrupo>
{
    public ContaGrupoScope()
    {
        NomeGrupoScope();
        TipoOperacaoScope();
        ContaContabilScope();
        TipoGrupoScope();
        OrdemScope();
        TipoContabilScope();
        NivelScope();
    }

    private void NomeGrupoScope()
    {
        RuleFor(x => x.NomeGrupo)
            .NotEmpty().WithMessage("Informe o nome do grupo.")
            .MaximumLength(150).WithMessage("O tamanho máximo para o nome do grupo são 150 caracteres.");
    }

    private void TipoOperacaoScope()
    {
        RuleFor(x => x.TipoOperacao)
        .Custom((tipoOperacao, context) =>
        {
            if(tipoOperacao == "" )
            {
                return; 
            }
            if (tipoOperacao != "D" && tipoOperacao != "C"){
                context.AddFailure("O tipo de operação deve ser \"D\" ou \"C\"");
            }
        })
        .NotEmpty().WithMessage("Informe o tipo de operação para o grupo.")
        .MaximumLength(1).WithMessage("O tamanho máximo para o tipo de operação é 1 caracter (\"D\" ou \"C\")."); 
    }

    private void ContaContabilScope()
    {
        RuleFor(x => x.ContaContabil)
            .MaximumLength(150).WithMessage("O tamanho máximo para a conta contábil é de 150 caracteres.");
    }

    private void TipoGrupoScope()
    {
        RuleFor(x => x.TipoGrupo)
            .IsInEnum().WithMessage("Informe um tipo de grupo válido.");
    }

    private void OrdemScope()
    {
        // Zero is allowed; only values below zero fail.
        RuleFor(x => x.Ordem)
            .GreaterThanOrEqualTo(0).WithMessage("O número de ordem não pode ser negativo.");
    }

    private void TipoContabilScope()
    {
        RuleFor(x => x.TipoContabil)
            .IsInEnum().WithMessage("Informe um tipo de contábil válido.");
    }

    private void NivelScope()
    {
        // Zero is allowed, as it is for the order number; only negative levels fail.
        RuleFor(x => x.Nivel)
            .GreaterThanOrEqualTo(0).WithMessage("O nivel não pode ser negativo.");
    }
}
