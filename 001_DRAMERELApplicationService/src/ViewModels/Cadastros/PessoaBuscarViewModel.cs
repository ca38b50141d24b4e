using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Person search result: id, document, name and city name only.
    /// </summary>
    public class PessoaBuscarViewModel
    {
        public Guid Id { get; set; }
        public string CpfCnpj { get; set; }
        public string Nome { get; set; }
        public string NomeCidade { get; set; }
    }
}
