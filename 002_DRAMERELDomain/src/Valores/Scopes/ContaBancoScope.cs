/*
 * FluentValidation rules for a ContaBanco. They require a bank table key above zero and a
 * non-empty cedente of at most 150 characters. The CPF/CNPJ check is left to the document value
 * itself, and agency and account number are capped in length without being required.
 */
using FluentValidation;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.Valores.Scopes;

public class ContaBancoScope : AbstractValidator<ContaBanco>
{
    public ContaBancoScope()
    {
        ContaBancoTabelaIdScope();
        CedenteScope();
        CnpjScope();
        AgenciaScope();
        NumeroContaScope();
    }

    private void ContaBancoTabelaIdScope()
    {
        // NotNull and GreaterThan both run, so a zero key reports "Informe o banco" while a null
        // key reports the first message.
        RuleFor(x => x.ContaBancoTabelaId)
            .NotNull().WithMessage("O banco é obrigatório.")
            .GreaterThan((byte)0).WithMessage("Informe o banco");

    }

    private void CedenteScope()
    {
       // NotNull and NotEmpty share one message. Blank or whitespace-only text fails NotEmpty even
       // when it is not null.
       RuleFor(x => x.Cedente)
            .NotNull().WithMessage("Informe o cedente.")
            .NotEmpty().WithMessage("Informe o cedente.")
            .MaximumLength(150).WithMessage("O tamanho máximo para o cedente é 150 caracteres."); 
    }

    private void CnpjScope()
    {
       // Validity comes from the document object's own DocumentoValido flag, and this rule adds no
       // format logic of its own.
       RuleFor(c => c.Cnpj)
            .Must(c => c.DocumentoValido)
            .WithMessage("O CPF / CNPJ não é válido."); 
    }

    private void AgenciaScope()
    {
        RuleFor(x => x.Agencia)
            .MaximumLength(8).WithMessage("O tamanho máximo para a agencia é 8 caracteres.");
    }

    private void NumeroContaScope()
    {
        RuleFor(x => x.NumeroConta)
            .MaximumLength(15).WithMessage("O tamanho máximo para o número da conta é 15 caracteres.");
    }
}
