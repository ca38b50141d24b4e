using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Base cost type, with its abbreviation, value and reference cost.
    /// </summary>
    public class TipoCustoBaseViewModel
    {
        public TipoCustoBaseViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeCusto { get; set; }
        public string Sigla { get; set; }
        public decimal ValorCusto { get; set; }
        public decimal CustoReferencia { get; set; }
    }
}
