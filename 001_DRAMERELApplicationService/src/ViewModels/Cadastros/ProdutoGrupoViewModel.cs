/*
 * Group data edited as plain properties; the constructor only assigns a new random Guid, so every
 * flag starts false, both percentages start at 0 and Imagem starts null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Product group; a null ProdutoGrupoPaiId makes it a top-level group.
    /// </summary>
    public class ProdutoGrupoViewModel
    {
        public ProdutoGrupoViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeGrupo { get; set; }
        public bool PermiteLancarTotal { get; set; }
        public bool EditaPreco { get; set; }
        public bool Favorito { get; set; }
        public bool ReceitaOptica { get; set; }
        public bool ObservacaoItem { get; set; }
        public Guid? ProdutoGrupoPaiId { get; set; }
        public decimal PorcentagemDescontoMaximo { get; set; }
        public decimal PorcentagemComissao { get; set; }
        /// <summary>
        /// Raw image bytes; null means no image, while an empty array is a distinct value.
        /// </summary>
        public byte[] Imagem { get; set; }
    }
}
