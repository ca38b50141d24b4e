/*
 * Vehicle data for a Fiscal: Placa, UF, the driver's name and CPFMotorista. Like
 * FiscalTransportadora it has no Id and links only through FiscalId. Only Placa is declared
 * non-null.
 */
namespace DRAMEREL.Domain.ControleFiscal.Entities;
public class FiscalTransportadoraVeiculo
{
    protected FiscalTransportadoraVeiculo() { }
    public FiscalTransportadoraVeiculo(Guid fiscalId, string placa, string? uF, string? nomeMotorista, string? cPFMotorista)
    {
        FiscalId = fiscalId;
        Placa = placa;
        UF = uF;
        NomeMotorista = nomeMotorista;
        CPFMotorista = cPFMotorista;
    }

    public Guid FiscalId { get; private set; }
    public string Placa { get; private set; }
    public string? UF { get; private set; }
    public string? NomeMotorista { get; private set; }
    public string? CPFMotorista { get; private set; }

    public virtual Fiscal? Fiscal { get; set; }
}
