/*
 * Bank account of a company. It holds a bank-table key, the account number, branch, cedente, a
 * CPFCNPJ value object, an active flag and a TEF code, and ContaBancoScope validates it. Its
 * wallets (ContaBancoCarteira) and bank values reference it, and the bank itself is a
 * ContaBancoTabela row found by byte id.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Scopes;

namespace DRAMEREL.Domain.Valores.Entities;

public class ContaBanco : Entity
{
    #region Construtores
    protected ContaBanco() { }

    /// <summary>
    /// The caller provides the Guid id and the byte key of a ContaBancoTabela row; the key is not
    /// checked against the table here.
    /// </summary>
    public ContaBanco(Guid id, byte contaBancoTabelaId, string numeroConta, string agencia, string cedente,
        CPFCNPJ cnpj, byte empresaId, bool ativo, string codigoTef)
    {
        Id = id;
        ContaBancoTabelaId = contaBancoTabelaId;
        NumeroConta = numeroConta;
        Agencia = agencia;
        Cedente = cedente;
        Cnpj = cnpj;
        Ativo = ativo;
        EmpresaId = empresaId;
        CodigoTef = codigoTef;
    }

    #endregion
    
    #region Propriedades
    public byte ContaBancoTabelaId { get; private set; }
    /// <summary>
    /// Unlike every other property here, its setter is public, so the account number can change
    /// after construction without going through EhValido.
    /// </summary>
    public string NumeroConta { get; set; }
    public string Agencia { get; private set; }
    public string Cedente { get; private set; }
    /// <summary>
    /// Held as the CPFCNPJ value object, so any format or digit rules belong to that type, not to
    /// this class.
    /// </summary>
    public CPFCNPJ Cnpj { get; private set; }
    public bool Ativo { get; private set; }
    public byte EmpresaId { get; private set; }
    public string CodigoTef { get; private set; }
    #endregion

    #region Dependências
    public virtual Empresa Empresa { get; set; }
    public virtual ContaBancoTabela ContaBancoTabela { get; set; }
    public virtual ICollection<ContaBancoCarteira> ContaBancoCarteiras { get; set; }
    public virtual ICollection<FinanceiroValorBanco> FinanceiroValorBancos { get; set; }
    #endregion

    #region Validação
    /// <summary>
    /// Builds a new ContaBancoScope per call, stores its result in ValidationResult and returns
    /// IsValid.
    /// </summary>
    public override bool EhValido()
    {
        ContaBancoScope contaBancoValidation = new ContaBancoScope();

        ValidationResult = contaBancoValidation.Validate(this);

        return ValidationResult.IsValid;
    }
    #endregion
}
