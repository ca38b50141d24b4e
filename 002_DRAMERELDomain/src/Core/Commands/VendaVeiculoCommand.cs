namespace DRAMEREL.Domain.Core.Commands
{
    /// <summary>
    /// Vehicle data carried by a sale command; the sale handler stores it only when some field is
    /// filled in.
    /// </summary>
    public class VendaVeiculoCommand
    {
        public string Motorista { get; set; }
        public string Veiculo { get; set; }
        public string Inventario { get; set; }
        public string Placa { get; set; }
        public long Km { get; set; }
    }
}
