/*
 * Update command that carries exactly the insert command's Id, Placa and Modelo.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.VeiculoCommands;

public class AtualizarVeiculoCommand : InserirVeiculoCommand
{
    public AtualizarVeiculoCommand(Guid id, string placa, string modelo) : base(id, placa, modelo)
    {
    }
}
