/*
 * Client insertion event. Its constructor copies the nine arguments one-to-one into the base
 * properties without validation, so null or empty strings pass through unchanged.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ClienteEvents;

public class ClienteInseridoEvent : BaseClienteEvent
{
    public ClienteInseridoEvent(
        string nome,
        string logradouro,
        string numero,
        string complemento,
        string nomeCidade,
        string uF,
        string cep,
        string email,
        string celular)
    {
        Nome = nome;
        Logradouro = logradouro;
        Numero = numero;
        Complemento = complemento;
        NomeCidade = nomeCidade;
        UF = uF;
        Cep = cep;
        Email = email;
        Celular = celular;
    }
}
