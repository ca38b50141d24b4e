using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Address found for a postal code. The text fields are read from the lookup's JSON reply by
    /// name; CidadeId is filled afterwards from the IBGE code.
    /// </summary>
    public class BuscaCepViewModel
    {
        public string Cep { get; set; }
        public string Logradouro { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Localidade { get; set; }
        public string Uf { get; set; }
        public string Ibge { get; set; }
        public Guid? CidadeId { get; set; }
    }
}
