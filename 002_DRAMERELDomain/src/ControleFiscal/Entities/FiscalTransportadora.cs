/*
 * Carrier data attached to a Fiscal: CPF_CNPJ, Nome, IE, Endereco, Cidade and UF. It is not an
 * Entity and has no Id, so FiscalId is its only link.
 */
namespace DRAMEREL.Domain.ControleFiscal.Entities;
public class FiscalTransportadora
{
    protected FiscalTransportadora() { }
    public FiscalTransportadora(Guid fiscalId, string? cPF_CNPJ, string nome, string iE, string endereco, string cidade, string uF)
    {
        FiscalId = fiscalId;
        CPF_CNPJ = cPF_CNPJ;
        Nome = nome;
        IE = iE;
        Endereco = endereco;
        Cidade = cidade;
        UF = uF;
    }

    public Guid FiscalId { get; private set; }
    /// <summary>
    /// Nullable, as are IE, Endereco, Cidade and UF; only Nome is declared non-null.
    /// </summary>
    public string? CPF_CNPJ { get; private set; }
    public string Nome { get; private set; }
    public string? IE { get; private set; }
    public string? Endereco { get; private set; }
    public string? Cidade { get; private set; }
    public string? UF { get; private set; }

    public virtual Fiscal? Fiscal { get; set; }
}
