/*
 * Validates ProdutoGrupo by requiring a NomeGrupo of at most 150 characters.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ProdutoGrupoScope : AbstractValidator<ProdutoGrupo>
    {
        public ProdutoGrupoScope()
        {
            NomeGrupoScopeValido();
        }

        public void NomeGrupoScopeValido()
        {
            // NotEmpty already rejects empty text, so Length(0, 150) acts only as the
            // 150-character cap; 151 characters fail.
            RuleFor(c => c.NomeGrupo)
                .NotEmpty()
                .WithMessage("O nome do grupo é obrigatório.")
                .Length(0, 150)
                .WithMessage("O nome do grupo não pode ser maior que 150 caracteres.");
        }
    }
}
