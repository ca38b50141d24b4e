/*
 * Abstract base for supplier events that holds nine strings for name, address, CEP, email and
 * mobile. Only derived constructors write them, through protected setters. It carries no Id, so a
 * supplier is identified only by these values.
 */
namespace DRAMEREL.Domain.Cadastros.Events.FornecedorEvents;

public abstract class BaseFornecedorEvent : Core.Events.Event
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

    protected BaseFornecedorEvent()
    {
    }
}
