/*
 * Entity for a sale plan: a description, the EEspecieValor it applies to and a ValorMinimo, plus
 * the PlanoVendaParcela rows giving each instalment's Dias. The scalar values are set only by the
 * constructor.
 */
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Enums;
namespace DRAMEREL.Domain.Pedido.Entities;

public class PlanoVenda : Entity
{
    protected PlanoVenda() { }
    public PlanoVenda(Guid id, string descricao, EEspecieValor especieValor, decimal valorMinimo)
    {
        Id = id;
        Descricao = descricao;
        EspecieValor = especieValor;
        ValorMinimo = valorMinimo;
    }

    public string Descricao { get; private set; }
    public EEspecieValor EspecieValor { get; private set; }
    public decimal ValorMinimo { get; private set; }

    public virtual ICollection<PlanoVendaParcela> Parcelas { get; set; }
}
