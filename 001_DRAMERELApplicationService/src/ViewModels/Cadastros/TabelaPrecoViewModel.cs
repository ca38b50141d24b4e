using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Price table. TabelaPrecoIdCopia, used on insert only, names a table whose prices the new one
    /// starts from.
    /// </summary>
    public class TabelaPrecoViewModel
    {
        public TabelaPrecoViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeTabela { get; set; }
        public string LetraAtalho { get; set; }
        public bool TodosProdutos { get; set; }
        public Guid? TabelaPrecoIdCopia { get; set; }
    }
}
