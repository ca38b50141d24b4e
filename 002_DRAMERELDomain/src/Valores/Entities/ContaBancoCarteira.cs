/*
 * Boleto wallet settings of one bank account. They cover the remittance and return file paths, the
 * wallet and agreement codes, the late interest, fine, protest days and instructions, and two
 * counters for the last remittance and the last boleto. The two Alterar methods are the only
 * members that change state after construction.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Valores.Entities;

public class ContaBancoCarteira : Entity
{
    #region Construtores
    protected ContaBancoCarteira() { }

    /// <summary>
    /// Links to the account through contaBancoId and checks no value: a negative Multa or a
    /// DiasProtesto of 0 is stored as given.
    /// </summary>
    public ContaBancoCarteira(Guid contaBancoId, string caminhoRemessa, string caminhoRetorno, string carteira, string carteiraVariacao, string codigoConvenio, int ultimaRemessa, decimal jurosDemora, 
        decimal multa, byte diasProtesto, string instrucoes, int ultimoBoleto)
    {
        ContaBancoId = contaBancoId;
        CaminhoRemessa = caminhoRemessa;
        CaminhoRetorno = caminhoRetorno;
        Carteira = carteira;
        CarteiraVariacao = carteiraVariacao;
        CodigoConvenio = codigoConvenio;
        UltimaRemessa = ultimaRemessa;
        JurosDemora = jurosDemora;
        Multa = multa;
        DiasProtesto = diasProtesto;
        Instrucoes = instrucoes;
        UltimoBoleto = ultimoBoleto;
    }

    #endregion
    
    #region Propriedades
    public Guid ContaBancoId { get; private set; }
    public string CaminhoRemessa { get; private set; }
    public string CaminhoRetorno { get; private set; }
    public string Carteira { get; private set; }
    public string CarteiraVariacao { get; private set; }
    public string CodigoConvenio { get; private set; }
    /// <summary>
    /// Sequence counter of the last remittance file, held as int; each remittance advances it.
    /// </summary>
    public int UltimaRemessa { get; private set; }
    /// <summary>
    /// JurosDemora and Multa are decimals, so rates or amounts stay exact; the class does not say
    /// which unit they use.
    /// </summary>
    public decimal JurosDemora { get; private set; }
    public decimal Multa { get; private set; }
    /// <summary>
    /// A byte, so the number of protest days is capped at 255.
    /// </summary>
    public byte DiasProtesto { get; private set; }
    public string Instrucoes { get; private set; }
    /// <summary>
    /// Number of the last boleto issued; like UltimaRemessa, it changes only through its Alterar
    /// method.
    /// </summary>
    public int UltimoBoleto { get; private set; }
    #endregion

    #region Dependências
    public virtual ContaBanco ContaBanco { get; set; }
    public ICollection<FinanceiroValorBoleto> Boletos { get; set; }
    #endregion

    /// <summary>
    /// Replaces the counter as given, with no check that it grows: calling with 41 and then 40
    /// leaves 40, so the caller must compute the next number.
    /// </summary>
    public void AlterarUltimoBoleto(int ultimoBoleto)
    {
        UltimoBoleto = ultimoBoleto;
    }

    /// <summary>
    /// Same rule for the remittance counter; nothing here increments it, so a caller that reads 7
    /// must itself pass 8 after producing the next file.
    /// </summary>
    public void AlterarUltimaRemessa(int ultimaRemessa)
    {
        UltimaRemessa = ultimaRemessa;
    }
}
