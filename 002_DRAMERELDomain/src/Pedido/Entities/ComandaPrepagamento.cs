/*
 * Prepagamento record attached to a comanda. It stores the amount and its EEspecieValor together
 * with card, cheque, due-date and bank-account details. All values come from the constructor and
 * none change afterwards. It carries its own Id instead of deriving from Entity.
 */
using DRAMEREL.Domain.Valores.Enums;
namespace DRAMEREL.Domain.Pedido.Entities;

public class ComandaPrepagamento
{
    protected ComandaPrepagamento() { }

    /// <summary>
    /// Each argument is stored as received, with no check that the card or cheque fields fit
    /// EspecieValor. CartaoParcelas is a byte, so it holds 0 to 255. TipoCartao is a non-nullable
    /// enum, so some value is always stored.
    /// </summary>
    public ComandaPrepagamento(
        Guid id,
        Guid comandaId,
        string nome,
        EEspecieValor especieValor,
        decimal valor,
        Guid? carcaoAdquirenteMeioId,
        byte? cartaoBandeiraId,
        ETipoCartao tipoCartao,
        string cartaoNsu,
        byte cartaoParcelas,
        DateTime? dataVencimento,
        string chequeBanco,
        string chequeEmitente,
        string chequeCpf,
        string chequeNumero,
        Guid? bancoContaId)
    {
        Id = id;
        ComandaId = comandaId;
        Nome = nome;
        EspecieValor = especieValor;
        Valor = valor;
        CarcaoAdquirenteMeioId = carcaoAdquirenteMeioId;
        CartaoBandeiraId = cartaoBandeiraId;
        TipoCartao = tipoCartao;
        CartaoNsu = cartaoNsu;
        CartaoParcelas = cartaoParcelas;
        DataVencimento = dataVencimento;
        ChequeBanco = chequeBanco;
        ChequeEmitente = chequeEmitente;
        ChequeCpf = chequeCpf;
        ChequeNumero = chequeNumero;
        BancoContaId = bancoContaId;
    }

    public Guid Id { get; private set; }
    public Guid ComandaId { get; private set; }
    public string Nome { get; private set; }
    public EEspecieValor EspecieValor { get; private set; }
    public decimal Valor { get; private set; }
    public Guid? CarcaoAdquirenteMeioId { get; private set; }
    public byte? CartaoBandeiraId { get; private set; }
    public ETipoCartao TipoCartao { get; private set; }
    public string CartaoNsu { get; private set; }
    public byte CartaoParcelas { get; private set; }
    public DateTime? DataVencimento { get; private set; }
    public string ChequeBanco { get; private set; }
    public string ChequeEmitente { get; private set; }
    public string ChequeCpf { get; private set; }
    public string ChequeNumero { get; private set; }
    public Guid? BancoContaId { get; private set; }
    public virtual Comanda Comanda { get; set; }


}
