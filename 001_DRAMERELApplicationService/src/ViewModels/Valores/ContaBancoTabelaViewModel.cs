/*
 * Describes one bank-table entry: byte id, bank name and bank number as text.
 */
namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class ContaBancoTabelaViewModel
    {
        public byte Id { get; set; }
        public string NomeBanco { get; set; }
        public string NumeroBanco { get; set;}
    }
}
