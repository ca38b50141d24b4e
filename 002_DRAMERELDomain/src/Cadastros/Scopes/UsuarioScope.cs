/*
 * FluentValidation rules for Usuario, visible only inside this assembly. The constructor registers
 * one RuleFor chain per private method, checking FuncionarioId, Login, Senha, ChaveCriptografia
 * and TipoUsuario in that order.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes;

internal class UsuarioScope : AbstractValidator<Usuario>
{
    public UsuarioScope()
    {
        FuncionarioIdScope();
        
        LoginScope();

        SenhaScope();

        ChaveScope();

        TipoUsuarioScope();
    }

    private void FuncionarioIdScope()
    {
        // Guid.Empty is rejected with the same message used for a null value.
        RuleFor(x => x.FuncionarioId)
            .NotEqual(Guid.Empty)
            .WithMessage("Informe corretamente o funcionário ligado ao usuário.")
            .NotNull()
            .WithMessage("Informe corretamente o funcionário ligado ao usuário.");
    }

    private void LoginScope()
    {
        // Accepted lengths run from 3 to 100, so "ab" fails; an empty login fails both NotEmpty
        // and MinimumLength.
        RuleFor(x => x.Login)
            .NotEmpty()
            .WithMessage("Informe o login do usuário.")
            .NotNull()
            .WithMessage("Informe o login do usário")
            .MinimumLength(3)
            .WithMessage("O login deve ter no minimo 3 caracteres.")
            .MaximumLength(100)
            .WithMessage("Informe o login do usuário com no máximo 100 caracteres.");
    }

    private void SenhaScope()
    {
        // The password is required and may not exceed 1024 characters.
        RuleFor(x => x.Senha)
            .NotEmpty()
            .WithMessage("Informe a senha.")
            .NotNull()
            .WithMessage("Informe a senha.")
            .Length(0, 1024)
            .WithMessage("Senha muito grande.");
    }

    private void ChaveScope()
    {
        // Length(1, 1024) lets null through but rejects an empty string, since its length of 0 is
        // below the minimum of 1.
        RuleFor(x => x.ChaveCriptografia)
            .Length(1, 1024)
            .WithMessage("Chave de criptografia muito grande.");
    }
    
    private void TipoUsuarioScope()
    {
        // IsInEnum rejects any TipoUsuario value that is not a declared member of its enum.
        RuleFor(x => x.TipoUsuario)
            .IsInEnum()
            .WithMessage("Informe um tipo de usuário que seja válido.");
    }
}
