/*
 * Holds a recipient's address, identity and contact fields for a fiscal document, and derives a
 * one-byte indicator from the IE text.
 */
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class DestinatarioViewModel
    {

        public Guid PessoaId { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Complemento { get; set; }
        public string NomeCidade { get; set; }
        public string CodigoIbge { get; set; }
        public Guid? CidadeId { get; set; }
        public string Uf { get; set; }
        /// <summary>
        /// Country code and name start with these defaults and keep them until a caller assigns
        /// other values, null included.
        /// </summary>
        private string _codigoPais = "1058";
        public string CodigoPais
        {
            get { return _codigoPais; }
            set { _codigoPais = value; }
        }
        private string _nomePais = "BRASIL";
        public string NomePais
        {
            get { return _nomePais; }
            set { _nomePais = value; }
        }
        public string Cep { get; set; }
        public bool Principal { get; set; }


        public string Nome { get; set; }
        public string Apelido { get; set; }
        public string CpfCnpj { get; set; }
        public string IE { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
        public string Celular { get; set; }

        /// <summary>
        /// Computed from IE on each read. Null or empty gives 9. A value starting with ISENT in any
        /// letter case, such as "Isento", gives 2. Anything else gives 1, including a string of
        /// spaces, because only IsNullOrEmpty is checked.
        /// </summary>
        public byte IndIeDest
        {
            get
            {
                if(string.IsNullOrEmpty(IE))
                {
                    return 9;
                }

                if(IE.ToUpper().StartsWith("ISENT"))
                {
                    return 2;
                }

                return 1;
            }
        }
    }
}
