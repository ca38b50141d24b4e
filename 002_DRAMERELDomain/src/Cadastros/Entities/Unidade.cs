/*
 * Unit of measure keyed by a string Id rather than a Guid, with a description, a unit fraction and
 * a deletion flag. The protected constructor starts Produtos as an empty list, but the public
 * constructor leaves it null. Code handling instances made by the public constructor must
 * therefore allow for a null collection. EhValido stores the UnidadeScope result in
 * ValidationResult.
 */
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.Core.Validacao;
using DRAMEREL.Domain.Cadastros.Scopes;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class Unidade : EntityValidacao
{
    public Unidade(string id, string descricao, decimal fracaoUnitaria)
    {
        Id = id;
        Descricao = descricao;
        FracaoUnitaria = fracaoUnitaria;
    }
    protected Unidade()
    {
        Produtos = new List<Produto>();
    }
    public string Id { get; private set; }
    public string Descricao { get; private set; }
    public bool Eliminado { get; private set; }
    public decimal FracaoUnitaria { get; private set; }


    public void Eliminar()
    {
        Eliminado = true;
    }

    public virtual ICollection<Produto> Produtos { get; set; }
    public virtual ICollection<FiscalProduto> FiscalProdutos { get; set; }

    public override bool EhValido()
    {
        var validator = new UnidadeScope();
        ValidationResult = validator.Validate(this);
        return ValidationResult.IsValid;
    }
}
