/*
 * Groups inventory items under a date. The constructor does not create Produtos, so it stays null
 * until assigned.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedInventario
    {
        public SpedInventario(DateTime dataInventario) => DataInventario = dataInventario;

        #region Propriedades

        public DateTime DataInventario { get; set; }
        public List<SpedInventarioItem> Produtos { get; set; }

        #endregion
    }
}
