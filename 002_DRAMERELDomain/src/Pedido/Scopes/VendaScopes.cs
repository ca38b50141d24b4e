/*
 * FluentValidation rules run by Venda.EhValido. Failures are reported in the order the constructor
 * registers the scopes.
 */
using FluentValidation;
using DRAMEREL.Domain.Pedido.Entities;
namespace DRAMEREL.Domain.Pedido.Scopes;
public class VendaScopes : AbstractValidator<Venda>
{
    public VendaScopes()
    {
        CupomScope();
        LancamentoIdScope();
        ClienteIdScope();
        CpfCnpjScope();
        FuncionarioIdScope();
    }
    private void CpfCnpjScope() =>
        RuleFor(x => x.CpfCnpj).Custom((x, c)
            =>
        {
            // An empty or null Documento passes, and only a filled document that fails
            // DocumentoValido adds the failure.
            if (!string.IsNullOrEmpty(x.Documento))
            {
                if (!x.DocumentoValido)
                    c.AddFailure("CPF/CNPJ inválido");
            }
        });
    private void CupomScope()
    {
        // A null Cupom passes, and lengths 0 to 9 are accepted.
        RuleFor(c => c.Cupom).MaximumLength(9).WithMessage("O tamanho do campo cupom fiscal não pode ser maior que 9 caracteres.");
    }

    private void LancamentoIdScope() =>
        RuleFor(c => c.LancamentoId).NotEmpty().WithMessage("Informe o registro de lançamento.");
    /// <summary>
    /// ClienteId is a non-nullable Guid, so NotNull accepts Guid.Empty, whereas LancamentoId and
    /// FuncionarioId use NotEmpty and reject it.
    /// </summary>
    private void ClienteIdScope() =>
        RuleFor(c => c.ClienteId).NotNull().WithMessage("Informe cliente da venda.");
     private void FuncionarioIdScope() =>
        RuleFor(c => c.FuncionarioId).NotEmpty().WithMessage("Informe o funcionário que realizou a venda.");
}
