/*
 * FluentValidation rules for Produto. The constructor calls one private method per field, and each
 * method registers a RuleFor chain. Validation therefore checks NomeProduto, ProdutoGrupoId,
 * CodigoBarra, UnidadeId, Ncm, Cest, the PisCofins fields and CodigoAnp in that registration
 * order. Each WithMessage replaces the message of the check just before it. Required text fields
 * use NotEmpty. Fields bounded only by Length or MaximumLength accept null, because those
 * validators pass null values.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Scopes;

public class ProdutoScope : AbstractValidator<Produto>
{
    public ProdutoScope()
    {
        NomeProdutoScopeValido();

        ProdutoGrupoIdScopeValido();

        CodigoBarraScopeValido();

        UnidadeIdScopeValido();

        NcmScopeValido();

        CestScopeValido();

        PisCofinsCstVendaScopeValido();

        PisCofinsNaturezaReceitaScopeValido();

        PisCofinsCstCompraScopeValido();

        CodigoAnpScopeValido();
    }
        
    private void CodigoAnpScopeValido()
    {
        RuleFor(x => x.CodigoAnp)
            .MaximumLength(9)
            .WithMessage("O tamanho máximo para o Código Anp é de 9 caracteres");
    }

    private void NomeProdutoScopeValido()
    {
        // NotEmpty rejects null, empty and whitespace-only names; Length(0, 100) accepts 100
        // characters but fails at 101.
        RuleFor(c => c.NomeProduto)
            .NotEmpty()
            .WithMessage("Informe o nome do produto")
            .Length(0, 100)
            .WithMessage("O nome do produto não pode ter mais que 100 caracteres.");
    }
        
    private void ProdutoGrupoIdScopeValido()
    {

        // NotEqual(default(Guid)) fails when ProdutoGrupoId is Guid.Empty.
        RuleFor(c => c.ProdutoGrupoId)
            .NotEqual(default(Guid))
            .WithMessage("Informe o grupo do produto.")
            .NotNull()
            .WithMessage("Informe o grupo do produto");
    }

    private void ProdutoMarcaIdScopeValido()
    {
        RuleFor(c => c.ProdutoMarcaId)
            .NotEqual(default(Guid))
            .WithMessage("Informe a marca do produto.")
            .NotNull()
            .WithMessage("Informe a marca do produto");
    }

    private void CodigoBarraScopeValido()
    {
        // The barcode is optional: null or empty passes, and any value up to 14 characters is
        // accepted.
        RuleFor(c => c.CodigoBarra)
            .Length(0, 14)
            .WithMessage("O tamanho do código de barras não pode ser maior que 14 caracteres.");
    }

    private void UnidadeIdScopeValido()
    {
        RuleFor(c => c.UnidadeId)
            .NotEmpty()
            .WithMessage("Informe a unidade corretamente.")
            .Length(0, 8)
            .WithMessage("O tamanho da unidade não pode ser maior que 8 caracteres.");
    }

    private void NcmScopeValido()
    {
        RuleFor(c => c.Ncm)
            .NotEmpty()
            .WithMessage("Informe o NCM corretamente.")
            .Length(0, 8)
            .WithMessage("O tamanho do NCM não pode ser maior que 8 caracteres.");
    }

    private void CestScopeValido()
    {
        RuleFor(c => c.Cest)
            .Length(0, 7)
            .WithMessage("O tamanho do Cest não pode ser maior que 7 caracteres.");
    }

    private void PisCofinsCstVendaScopeValido()
    {
        // IsInEnum rejects values that match no declared member of the property's enum type.
        RuleFor(c => c.PisCofinsCstVenda)
            .IsInEnum()
            .WithMessage("Informe o CST para Pis e Cofins na venda.");
    }

    private void PisCofinsNaturezaReceitaScopeValido()
    {
        // The three-character rule applies only when PisCofinsCstVenda is neither
        // TributadoAliquotaBasica nor SubstituicaoTributaria. With any other CST, a two-character
        // value fails, while null still passes Length.
        When(c => c.PisCofinsCstVenda != EFiscalCstPisCofinsSaida.TributadoAliquotaBasica && c.PisCofinsCstVenda != EFiscalCstPisCofinsSaida.SubstituicaoTributaria, () =>
        {
            RuleFor(c => c.PisCofinsNaturezaReceita)
                .Length(3, 3)
                .WithMessage("O tamanho da natureza de receita necessita de 3 caracteres.");
        });
    }

    private void PisCofinsCstCompraScopeValido()
    {
        RuleFor(c => c.PisCofinsCstCompra)
            .IsInEnum()
            .WithMessage("Informe o CST para Pis e Cofins de compra.");
    }
}
