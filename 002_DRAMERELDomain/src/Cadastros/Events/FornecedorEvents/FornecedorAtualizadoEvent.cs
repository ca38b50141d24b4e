/*
 * Supplier update event. Its constructor copies the nine arguments one-to-one into the base
 * properties, in the same order as the client events, without validation, so null or empty strings
 * pass through unchanged.
 */
namespace DRAMEREL.Domain.Cadastros.Events.FornecedorEvents;

public class FornecedorAtualizadoEvent : BaseFornecedorEvent
{
    public FornecedorAtualizadoEvent(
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
