/*
 * Carries the same nineteen values as the update command, but for inserting a new product
 * nutrition record. Each value is assigned once in the constructor and cannot be changed
 * afterwards. The handler turns the command into a ProdutoInformacaoNutricional and validates that
 * entity before saving it.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoNutricionalCommand;

using DRAMEREL.Domain.Core.Commands;
using System;

public class InserirProdutoInformacaoNutricionalCommand : Command
{
    public InserirProdutoInformacaoNutricionalCommand(Guid id, int codigoNutricional, string descricao, string quantidade, string unidadePorcao,
        string parteInteiraMedCaseira, string parteDecimalMedCaseira, string medCaseiraUtilizada, string valorEnergetico,
        string carboidratos, string proteinas, string gordurasTotais, string gordurasSaturadas, string gordurasTrans,
        string fibraAlimentar, string sodio, string lactose, string galactose, bool imprimirLactoseGalactose)
    {
        // The id is taken from the caller; no id is generated inside this command.
        Id = id;
        CodigoNutricional = codigoNutricional;
        Descricao = descricao;
        Quantidade = quantidade;
        UnidadePorcao = unidadePorcao;
        // The integer and decimal parts of the household measure stay as separate strings. No
        // combining or parsing happens here.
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
        ImprimirLactoseGalactose = imprimirLactoseGalactose;
    }

    public Guid Id { get; private set; }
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
    /// <summary>
    /// Galactose is declared before Lactose here, but the constructor assigns each property by
    /// name, so the declaration order has no effect on the stored values.
    /// </summary>
    public string Galactose { get; private set; }
    public string Lactose { get; private set; }
    /// <summary>
    /// The print flag is the only boolean among the values and is passed through unchanged.
    /// </summary>
    public bool ImprimirLactoseGalactose { get; private set; }
}
