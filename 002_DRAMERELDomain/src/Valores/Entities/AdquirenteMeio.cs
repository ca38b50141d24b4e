/*
 * Describes one payment device of an acquirer: integration type, description, serial number,
 * whether it is the default device and whether it is active. EhValido applies AdquirenteMeioScope
 * to these values.
 */
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Scopes;

namespace DRAMEREL.Domain.Valores.Entities;

public class AdquirenteMeio : Entity
{
    #region Construtores
    /// <summary>
    /// This is the only constructor, so an instance always receives every value; both flags come
    /// straight from the caller and none is derived here.
    /// </summary>
    public AdquirenteMeio(Guid id, Guid adquirenteId, ETipoIntegracaoAdquirente tipoIntegracao, string descricao,
        string numeroSerie, bool meioPadrao, bool ativo)
    {
        Id = id;
        AdquirenteId = adquirenteId;
        TipoIntegracao = tipoIntegracao;
        Descricao = descricao;
        NumeroSerie = numeroSerie;
        MeioPadrao = meioPadrao;
        Ativo = ativo;
    }

    #endregion
    
    #region Propriedades
    public Guid AdquirenteId { get; private set; }
    public ETipoIntegracaoAdquirente TipoIntegracao { get; private set; }
    public string Descricao { get; private set; }
    public string NumeroSerie { get; private set; }
    /// <summary>
    /// This class alone does not stop two devices of the same acquirer from both having MeioPadrao
    /// set to true.
    /// </summary>
    public bool MeioPadrao { get; private set; }
    public bool Ativo { get; private set; }
    #endregion

    #region Dependências
    public virtual Adquirente Adquirente { get; set; }
    public virtual ICollection<FinanceiroValorCartao> FinanceiroValorCartoes { get; set; }
    #endregion

    #region Validação
    /// <summary>
    /// Builds a new AdquirenteMeioScope per call and overwrites ValidationResult with its outcome.
    /// </summary>
    public override bool EhValido()
    {
        AdquirenteMeioScope adquirenteMeioValidation = new AdquirenteMeioScope();

        ValidationResult = adquirenteMeioValidation.Validate(this);

        return ValidationResult.IsValid;
    }
    #endregion
}
