/*
 * Abstract base for client events that holds nine strings for name, address, CEP, email and
 * mobile. Only derived constructors write them, through protected setters. Unlike the city events,
 * it carries no Id.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ClienteEvents;

public abstract class BaseClienteEvent : Core.Events.Event
{
    public string Nome { get; protected set; }

    public string Logradouro { get; protected set; }

    public string Numero { get; protected set; }

    public string Complemento { get; protected set; }

    public string NomeCidade { get; protected set; }

    public string UF { get; protected set; }

    public string Cep { get; protected set; }

    public string Email { get; protected set; }

    public string Celular { get; protected set; }

    protected BaseClienteEvent()
    {
    }
}
