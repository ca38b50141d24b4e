using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Unit of measure; its text code is the key.
    /// </summary>
    public class UnidadeViewModel
    {
        [Key]
        public string Id { get; set; }
        public string Descricao { get; set; }
        public decimal FracaoUnitaria { get; set; }
    }
}
