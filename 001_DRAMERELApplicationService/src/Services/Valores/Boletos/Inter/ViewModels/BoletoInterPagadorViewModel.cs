/*
 * Copies a PessoaViewModel's document, name, address, city and email into a payer record. The
 * document is stored as returned by Strings.RetornaNumeros and read back through
 * Strings.FormataTexto at width 15 with '0' fill; TipoPessoa comes from the stored value.
 */
using Include.Core.Enums;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;

namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterPagadorViewModel
    {
        private string _cnpjCpf = "";
        public BoletoInterPagadorViewModel(PessoaViewModel sacado)
        {
            CnpjCpf = sacado.CpfCnpj;
            Nome = sacado.Nome; 
            Endereco = sacado.Logradouro;
            Numero = sacado.Numero;
            Complemento = sacado.Complemento;
            Bairro = sacado.Bairro;
            // Requires sacado.Cidade to be non-null, since both the city name and Uf are read
            // through it.
            Cidade = sacado.Cidade.NomeCidade;
            Uf = sacado.Cidade.Uf;
            Cep = sacado.Cep;
            Email = sacado.Email;
        }

        public string TipoPessoa
        {
            get
            {
                // Decided by the stored value's length: 11 characters or fewer, such as an
                // 11-digit CPF, gives FISICA; a 14-digit CNPJ gives JURIDICA.
                if (_cnpjCpf.Length <= 11)
                    return "FISICA";

                return "JURIDICA";
            }
        }

        public string CnpjCpf
        {
            get { return Strings.FormataTexto(_cnpjCpf, 15, EAlinhamentoTexto.Direita, "0"); }
            set { _cnpjCpf = Strings.RetornaNumeros(value); }

        }
        public string Nome { get; set; }

        public string Endereco { get; set; }

        public string Numero { get; set; }

        public string Complemento { get; set; }

        public string Bairro { get; set; }

        public string Cidade { get; set; }

        public string Uf { get; set; }

        public string Cep { get; set; }

        public string Email { get; set; }
    }
}
