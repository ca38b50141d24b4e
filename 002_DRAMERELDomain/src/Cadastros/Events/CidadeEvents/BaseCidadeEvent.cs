/*
 * Abstract base for city events that holds a city's Id, name, IBGE code and UF, set only by
 * derived constructors.
 */
namespace DRAMEREL.Domain.Cadastros.Events.CidadeEvents;

public abstract class BaseCidadeEvent : Core.Events.Event
{
    public Guid Id { get; protected set; }

    public string NomeCidade { get; protected set; }

    public string CodigoIbge { get; protected set; }

    public string Uf { get; protected set; }

    protected BaseCidadeEvent()
    {

    }
}
