/*
 * City insertion event that copies four values unchanged. Here codigoIbge comes before uf, the
 * reverse of Cidade's constructor order.
 */
namespace DRAMEREL.Domain.Cadastros.Events.CidadeEvents;

public class CidadeInseridaEvent : BaseCidadeEvent
{
    public CidadeInseridaEvent(Guid id, string nomeCidade, string codigoIbge, string uf)
    {
        Id = id;
        NomeCidade = nomeCidade;
        CodigoIbge = codigoIbge;
        Uf = uf;
    }
}
