/*
 * Holds a numbered block of extra product text as five separate line properties rather than a
 * list, so a sixth line would need a new property.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Extra text printed for a product, up to five lines.
    /// </summary>
    public class ProdutoInformacaoExtraViewModel
    {
        public ProdutoInformacaoExtraViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Starts at 0; nothing here assigns or checks it.
        /// </summary>
        public int CodigoExtra { get; set; }
        public string Descricao { get; set; }
        public string Observacao { get; set; }
        public string Linha1 { get; set; }
        public string Linha2 { get; set; }
        public string Linha3 { get; set; }
        public string Linha4 { get; set; }
        public string Linha5 { get; set; }
    }
}
