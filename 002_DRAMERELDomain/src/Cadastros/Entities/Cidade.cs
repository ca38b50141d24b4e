using System.ComponentModel.DataAnnotations.Schema;
using FluentValidation;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.Cadastros.Entities;

/// <summary>
///     Classe que representa a entidade Cidade.
/// </summary>
public class Cidade : Entity
{
    /// <summary>
    /// Lets only subclasses or reflection-based tools create an empty city, whose properties stay
    /// null.
    /// </summary>
    protected Cidade()
    {

    }

    /// <summary>
    ///     Construtor da classe.
    /// </summary>
    /// <param name="nomeCidade">Nome da Cidade</param>
    /// <param name="uf">UF Cidade</param>
    /// <param name="codigoIbge">Código IBGE da Cidade</param>
    public Cidade(string nomeCidade, string uf, string codigoIbge)
    {
        // A fresh Guid on every call, so two calls with the same name, UF and code make two
        // distinct cities. Nothing here prevents duplicates.
        Id = Guid.NewGuid();
        NomeCidade = nomeCidade;
        UF = uf;
        CodigoIbge = codigoIbge;
    }

    /// <summary>
    ///    Construtor da classe.
    /// </summary>
    /// <param name="id">Id da Cidade</param>
    /// <param name="nomeCidade">Nome da Cidade</param>
    /// <param name="uf">UF da Cidade</param>
    /// <param name="codigoIbge">Código IBGE da Cidade</param>
    public Cidade(Guid id, string nomeCidade, string uf, string codigoIbge)
    {
        // Keeps the caller's id, for rebuilding a city that already has one. Guid.Empty is
        // accepted as is.
        Id = id;
        NomeCidade = nomeCidade;
        UF = uf;
        CodigoIbge = codigoIbge;
    }

    #region Propriedades

    /// <summary>
    ///     Propriedade que representa o nome da Cidade.
    /// </summary>
    public string NomeCidade { get; private set; }

    /// <summary>
    ///     Propriedade que representa a UF da Cidade.
    /// </summary>
    public string UF { get; private set; }

    /// <summary>
    ///     Propriedade que representa o Código IBGE da Cidade.
    /// </summary>
    public string CodigoIbge { get; private set; }

    #endregion  Propriedades

    #region EF Relationship
    /// <summary>
    ///     Lista de Pessoas relacionadas à Cidade.
    /// </summary>
    [ForeignKey("CidadeId")]
    public virtual IList<Pessoa> Pessoas { get; set; }

    /// <summary>
    ///     Séries Financeiras na Cidade.
    /// </summary>
    public virtual IList<FinanceiroSerie> FinanceiroSeries { get; set; }

    /// <summary>
    ///     Forma de Entregas na Cidade.
    /// </summary>
    public virtual IList<VendaEntrega> Entregas { get; set; }

    #endregion EF Relationship

    #region Validação

    /// <summary>
    ///     Identifica se o registro e válido.
    /// </summary>
    /// <returns>Retorna se o registro é válido ou não.</returns>
    public override bool EhValido()
    {
        // Only reads the inherited ValidationResult. No rules are added in this class, so the
        // outcome depends entirely on what filled that result before this call.
        return ValidationResult.IsValid;
    }
    #endregion Validação

}
