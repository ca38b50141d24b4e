/*
 * City update event that copies four values unchanged. Here codigoIbge comes before uf, the
 * reverse of Cidade's constructor order.
 */
namespace DRAMEREL.Domain.Cadastros.Events.CidadeEvents;

public class CidadeAtualizadaEvent : BaseCidadeEvent
{
    public CidadeAtualizadaEvent(Guid id, string nomeCidade, string codigoIbge, string uf)
    {
        Id = id;
        NomeCidade = nomeCidade;
        CodigoIbge = codigoIbge;
        Uf = uf;
    }
}
