/*
 * Nutrition-facts record identified by CodigoNutricional and shared by the products in Produtos.
 * Every amount is held as a string, including energy value, nutrients, sodium and the
 * household-measure parts. No numeric parsing or unit handling happens in this class. EhValido
 * runs ProdutoInformacaoNutricionalScope and keeps the result in ValidationResult. The constructor
 * sets every value except the six sugar and extended fields declared after
 * ImprimeLactoseGalactose.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoInformacaoNutricional : Entity {
    protected ProdutoInformacaoNutricional() { }

    public ProdutoInformacaoNutricional(
        Guid id,
        int codigoNutricional,
        string descricao,
        string quantidade,
        string unidadePorcao,
        string parteInteiraMedCaseira,
        string parteDecimalMedCaseira,
        string medCaseiraUtilizada,
        string valorEnergetico,
        string carboidratos,
        string proteinas,
        string gordurasTotais,
        string gordurasSaturadas,
        string gordurasTrans,
        string fibraAlimentar,
        string sodio,
        string lactose,
        string galactose, 
        bool imprimeLactoseGalactose) {
        Id = id;
        CodigoNutricional = codigoNutricional;
        Descricao = descricao;
        Quantidade = quantidade;
        UnidadePorcao = unidadePorcao;
        // The household measure arrives split into an integer part and a decimal part, both as
        // strings, next to the name of the measure used. Nothing in this class joins the two
        // parts.
        ParteInteiraMedCaseira = parteInteiraMedCaseira;
        ParteDecimalMedCaseira = parteDecimalMedCaseira;
        MedCaseiraUtilizada = medCaseiraUtilizada;
        ValorEnergetico = valorEnergetico;
        Carboidratos = carboidratos;
        Proteinas = proteinas;
        GordurasTotais = gordurasTotais;
        GordurasSaturadas = gordurasSaturadas;
        GordurasTrans = gordurasTrans;
        FibraAlimentar = fibraAlimentar;
        Sodio = sodio;
        Lactose = lactose;
        Galactose = galactose;
        // This is only a flag: the lactose and galactose strings are stored whether it is true or
        // false.
        ImprimeLactoseGalactose = imprimeLactoseGalactose;
    }

    public int CodigoNutricional { get; private set; }
    public string Descricao { get; private set; }
    public string Quantidade { get; private set; }
    public string UnidadePorcao { get; private set; }
    public string ParteInteiraMedCaseira { get; private set; }
    public string ParteDecimalMedCaseira { get; private set; }
    public string MedCaseiraUtilizada { get; private set; }
    public string ValorEnergetico { get; private set; }
    public string Carboidratos { get; private set; }
    public string Proteinas { get; private set; }
    public string GordurasTotais { get; private set; }
    public string GordurasSaturadas { get; private set; }
    public string GordurasTrans { get; private set; }
    public string FibraAlimentar { get; private set; }
    public string Sodio { get; private set; }
    public string Lactose { get; private set; }
    public string Galactose { get; private set; }
    public bool ImprimeLactoseGalactose {  get; private set; }
    /// <summary>
    /// AcucaresAdicionados through ProteinasTotaisEstendido are not constructor parameters, and
    /// their private setters are not called anywhere in this class. Objects built with the
    /// constructor therefore keep them null.
    /// </summary>
    public string AcucaresAdicionados { get; private set; }
    public string AcucaresTotais { get; private set; }
    public string AcucaresAdicionadosEstendido { get; private set; }
    public string AcucaresTotaisEstendido { get; private set; }
    public string GordurasTotaisEstendido { get; private set; }
    public string ProteinasTotaisEstendido { get; private set; }
    public virtual ICollection<Produto> Produtos { get; set; }

    public override bool EhValido() {
        var validator = new ProdutoInformacaoNutricionalScope();
        ValidationResult = validator.Validate(this);
        return ValidationResult.IsValid;
    }
}
