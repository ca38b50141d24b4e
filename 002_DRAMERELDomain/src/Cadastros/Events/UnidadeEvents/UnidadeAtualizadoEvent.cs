/*
 * Unit event whose constructor stores the given string Id and Descricao unchanged.
 */
namespace DRAMEREL.Domain.Cadastros.Events.UnidadeEvents;

public class UnidadeAtualizadoEvent : BaseUnidadeEvent
{
    public UnidadeAtualizadoEvent(string id, string descricao)
    {
        Id = id;
        Descricao = descricao;
    }
}
