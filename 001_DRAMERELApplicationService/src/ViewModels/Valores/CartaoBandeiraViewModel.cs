/*
 * Pairs a card brand's byte id with its display name.
 */
namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class CartaoBandeiraViewModel
    {
        public byte Id { get; set; }
        public string NomeBandeira { get; set; }
    }
}
