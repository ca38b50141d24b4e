/*
 * Cost type with a name, a short code, a cost value and a reference cost. Changes go through
 * internal Alterar methods, so only code in the same assembly can edit it.
 */
using DRAMEREL.Domain.Core.Validacao;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;
public class TipoCustoBase : Entity
{
    protected TipoCustoBase() { }
    public TipoCustoBase(Guid id, string nomeCusto, string sigla, decimal valorCusto, decimal custoReferencia)
    {
        Id = id;
        NomeCusto = nomeCusto;
        Sigla = sigla;
        ValorCusto = valorCusto;
        CustoReferencia = custoReferencia;
    }

    public string NomeCusto { get; private set; }
    public string Sigla { get; private set; }
    public decimal ValorCusto { get; private set; }
    public decimal CustoReferencia {  get; private set; }

    public virtual ICollection<Produto> Produtos { get; set; }

    internal void AlterarNomeCusto(string nomeCusto)
    {
        // Trims surrounding spaces, so " FRETE " is stored as "FRETE", and a null name throws
        // here. The constructor, by contrast, stores names untrimmed; AlterarSigla trims the same
        // way.
        NomeCusto = nomeCusto.Trim();
    }
    internal void AlterarSigla(string sigla)
    {
        Sigla = sigla.Trim();
    }
    internal void AlterarValorCusto(decimal valorCusto)
    {
        ValorCusto = valorCusto;
    }
    internal void AlterarCustoReferencia(decimal custoReferencia)
    {
        CustoReferencia = custoReferencia;
    }
}
