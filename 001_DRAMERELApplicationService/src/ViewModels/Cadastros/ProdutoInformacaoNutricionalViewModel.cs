using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Nutrition facts of a product; the values are kept as text, as printed on the label. The
    /// print flag is called ImprimirLactoseGalactose, as in the insert and update commands; the
    /// entity calls it ImprimeLactoseGalactose.
    /// </summary>
    public class ProdutoInformacaoNutricionalViewModel
    {
        public ProdutoInformacaoNutricionalViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public int CodigoNutricional { get; set; }
        public string Descricao { get; set; }
        public string Quantidade { get; set; }
        public string UnidadePorcao { get; set; }
        public string ParteInteiraMedCaseira { get; set; }
        public string ParteDecimalMedCaseira { get; set; }
        public string MedCaseiraUtilizada { get; set; }
        public string ValorEnergetico { get; set; }
        public string Carboidratos { get; set; }
        public string Proteinas { get; set; }
        public string GordurasTotais { get; set; }
        public string GordurasSaturadas { get; set; }
        public string GordurasTrans { get; set; }
        public string FibraAlimentar { get; set; }
        public string Sodio { get; set; }
        public string Lactose { get; set; }
        public string Galactose { get; set; }
        public bool ImprimirLactoseGalactose { get; set; }
    }
}
