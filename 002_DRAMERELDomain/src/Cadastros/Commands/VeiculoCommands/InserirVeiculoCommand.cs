/*
 * Command that carries a vehicle's Id, Placa and Modelo. The constructor sets them once, and
 * afterwards they are readable from outside but settable only inside the class.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.VeiculoCommands;

public class InserirVeiculoCommand : Command
{
    public InserirVeiculoCommand(Guid id, string placa, string modelo)
    {
        Id = id;
        Placa = placa;
        Modelo = modelo;
    }

    public Guid Id { get; private set; }
    public string Placa { get; private set; }
    public string Modelo { get; private set; }

}
