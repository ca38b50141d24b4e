using System;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// A production run of a recipe. UsuarioId and EmpresaId are read without a null check when
    /// the run is posted, so both must be given.
    /// </summary>
    public class ProducaoViewModel
    {
        public Guid? UsuarioId { get; set; }
        public byte? EmpresaId { get; set; }
        public Guid ReceitaId { get; set; }
        public decimal Quantidade { get; set; }
        public decimal QuantidadeProduzida { get; set; }
    }
}
