using System;

namespace DRAMEREL.ApplicationService.ViewModels.Clinica
{
    /// <summary>
    /// A file attached to a visit: its name and its bytes.
    /// </summary>
    public class AtendimentoAnexoViewModel
    {
        public Guid Id { get; set; }
        public byte[] Buffer { get; set; }
        public string NomeArquivo { get; set; }
    }
}
