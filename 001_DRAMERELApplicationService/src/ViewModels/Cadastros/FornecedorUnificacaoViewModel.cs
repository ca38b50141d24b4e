using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Merge of two supplier records: the one to eliminate is folded into the correct one.
    /// </summary>
    public class FornecedorUnificacaoViewModel
    {
        public Guid CorretoFornecedorId { get; set; }
        public Guid EliminarFornecedorId { get; set; }
    }
}
