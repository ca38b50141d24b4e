/*
 * Extends FinanceiroPendenteViewCommand with the client id and the person's name, document and
 * phone, with the phone typed as object.
 */
using DRAMEREL.ApplicationService.ViewModels.Valores;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ContaReceber
{
    public class VencimentoContaReceberViewModel : FinanceiroPendenteViewCommand
    {
        public Guid ClienteId { get; set; }
        public string PessoaNome { get; set; }
        public string PessoaDocumento { get; set; }
        public object PessoaTelefone { get; set; }
    }
}
