/*
 * Holds the carrier vehicle's plate and state, plus the driver's name and CPF, for a fiscal
 * document; all four strings are stored as given, with no format checks.
 */
namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;

public class FiscalTransportadoraVeiculoCommand
{
    public FiscalTransportadoraVeiculoCommand(string placa, string uF, string nomeMotorista, string cPFMotorista)
    {
        Placa = placa;
        UF = uF;
        NomeMotorista = nomeMotorista;
        CPFMotorista = cPFMotorista;
    }

    public string Placa { get; private set; }
    public string UF { get; private set; }
    public string NomeMotorista { get; private set; }
    public string CPFMotorista { get; private set; }
}
