using System;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// A register of a company; mapped from the Caixa entity and to InserirCaixaCommand and
    /// AtualizarCaixaCommand.
    /// </summary>
    public class CaixaViewModel
    {
        public Guid Id { get; set; }
        public byte EmpresaId { get; set; }
        public string Descricao { get; set; }
        public bool Principal { get; set; }
    }
}
