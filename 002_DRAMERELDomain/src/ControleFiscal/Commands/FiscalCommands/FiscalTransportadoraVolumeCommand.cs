/*
 * Describes one group of transported volumes by its count, species, brand, numbering and gross and
 * net weights, all fixed at construction.
 */
namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;

public class FiscalTransportadoraVolumeCommand
{
    public FiscalTransportadoraVolumeCommand(int quantidade, string especie, string marca, string numeracao, decimal pesoBruto, decimal pesoLiquido)
    {
        Quantidade = quantidade;
        Especie = especie;
        Marca = marca;
        Numeracao = numeracao;
        PesoBruto = pesoBruto;
        PesoLiquido = pesoLiquido;
    }

    public int Quantidade { get; private set; }
    public string Especie { get; private set; }
    public string Marca { get; private set; }
    public string Numeracao { get; private set; }
    public decimal PesoBruto { get; private set; }
    public decimal PesoLiquido { get; private set; }
    /// <summary>
    /// Lacres is left out of the constructor, so it is null until a caller assigns a list.
    /// </summary>
    public List<string> Lacres { get; set; }
}
