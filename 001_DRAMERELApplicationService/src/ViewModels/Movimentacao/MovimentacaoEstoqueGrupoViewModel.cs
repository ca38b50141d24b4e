/*
 * A stock-movement group: an Id marked as key by the [Key] annotation, and a display name.
 */
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Movimentacao
{
    public class MovimentacaoEstoqueGrupoViewModel
    {
        [Key]
        public Guid Id { get; set; }

        public string NomeGrupo { get; set; }
    }
}
