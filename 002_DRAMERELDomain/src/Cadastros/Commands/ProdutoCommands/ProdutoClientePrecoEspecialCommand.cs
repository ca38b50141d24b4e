/*
 * Pairs a client Id with two price values, PrecoVista and PrecoPrazo, which are fixed at
 * construction because every setter is private.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;

public class ProdutoClientePrecoEspecialCommand
{
    public ProdutoClientePrecoEspecialCommand(Guid clienteId, decimal precoVista, decimal precoPrazo)
    {
        ClienteId = clienteId;
        PrecoVista = precoVista;
        PrecoPrazo = precoPrazo;
    }
    
    public Guid ClienteId { get; private set; }

    public decimal PrecoVista { get; private set; }

    public decimal PrecoPrazo { get; private set; }
}
