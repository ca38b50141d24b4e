/*
 * Delivery data for one Venda, keyed by VendaId: address fields, an optional CidadeId, a phone, an
 * observation and ValorEntrega, all fixed by the constructor. MotoboyId starts null and is filled
 * only through RegistrarMotoboy, so a delivery can exist before a motoboy is assigned.
 */
using DRAMEREL.Domain.Cadastros.Entities;
namespace DRAMEREL.Domain.Pedido.Entities;

public class VendaEntrega
{
    protected VendaEntrega() { }

    public VendaEntrega(
        Guid vendaId,
        string logradouro,
        string numero,
        string complemento,
        string bairro,
        Guid? cidadeId,
        string cep,
        string telefone,
        decimal valorEntrega,
        string observacao)
    {
        VendaId = vendaId;
        Logradouro = logradouro;
        Numero = numero;
        Complemento = complemento;
        Bairro = bairro;
        CidadeId = cidadeId;
        Cep = cep;
        Telefone = telefone;
        Observacao = observacao;
        ValorEntrega = valorEntrega;
    }

    public Guid VendaId { get; private set; }
    public string Logradouro { get; private set; }
    public string Numero { get; private set; }
    public string Complemento { get; private set; }
    public string Bairro { get; private set; }
    public Guid? CidadeId { get; private set; }
    public string Cep { get; private set; }
    public string Telefone { get; private set; }
    public string Observacao { get; private set; }
    public Guid? MotoboyId { get; private set; }
    public decimal ValorEntrega { get; private set; }

    /// <summary>
    /// Overwrites any previous motoboy, and nothing here clears it back to null.
    /// </summary>
    public void RegistrarMotoboy(Guid motoboyId) => MotoboyId = motoboyId;
    public virtual Venda Venda { get; set; }
    public virtual Cidade Cidade { get; set; }
    public virtual Motoboy Motoboy { get; set; }

}
