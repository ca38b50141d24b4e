/*
 * Unit event built from a string Id and a Descricao, both assigned directly to the base
 * properties.
 */
namespace DRAMEREL.Domain.Cadastros.Events.UnidadeEvents;

public class UnidadeInseridoEvent : BaseUnidadeEvent
{
    public UnidadeInseridoEvent(string id, string descricao)
    {
        Id = id;
        Descricao = descricao;
    }
}
