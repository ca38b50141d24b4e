/*
 * Holds the shared person record (names, CPF/CNPJ, documents, address and contacts) that
 * Funcionario, Medico, Cliente, Fornecedor, Empresa and other records link to. EnderecoExtenso
 * builds a one-line address from the address fields and the Cidade navigation, then caches it in
 * _enderecoExtenso. EhValido hands the checks to PessoaScope.
 */
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class Pessoa : Entity
    {
        /// <summary>
        /// Cache for EnderecoExtenso, where an empty string means the address has not been built
        /// yet. An address that comes out empty is therefore rebuilt on every call.
        /// </summary>
        private string _enderecoExtenso = "";

        /// <summary>
        /// Creates Empresas as an empty list so it is not null for instances built through this
        /// constructor; the public constructor does not do this.
        /// </summary>
        protected Pessoa()
        {
            Empresas = new List<Empresa>();
        }

        public Pessoa(Guid id, string nome, string apelido, DateTime? dataNascimento, CPFCNPJ cpfCnpj, string rg, string ie,
            string logradouro, string numero, string complemento, string bairro, Guid? cidadeId, string cep,
            string telefone, string celular, string fax, string email)
        {
            Id = id;
            Nome = nome;
            Apelido = apelido;
            DataNascimento = dataNascimento;
            CpfCnpj = cpfCnpj;
            Rg = rg;
            IE = ie;
            Logradouro = logradouro;
            Numero = numero;
            Bairro = bairro;
            Complemento = complemento;
            CidadeId = cidadeId;
            Cep = cep;
            Telefone = telefone;
            Celular = celular;
            Fax = fax;
            Email = email;
        }

        /// <summary>
        /// Joins Logradouro, Numero, Complemento, Bairro, NomeCidade and UF with ", ". Each of the
        /// three middle parts is skipped only when it equals the empty string exactly, and the city
        /// and UF are added only when Cidade is set. For example, Logradouro "Rua A", Numero "10",
        /// Complemento "", Bairro "Centro" and a Cidade with "Cidade X"/"SP" give "Rua A, 10,
        /// Centro, Cidade X, SP".
        /// </summary>
        public string EnderecoExtenso()
        {
            // Once built, the text is returned unchanged, so later changes to the address fields
            // or to Cidade do not show up on this instance.
            if (_enderecoExtenso != "")
                return _enderecoExtenso;

            _enderecoExtenso = Logradouro;

            if (Numero != "")
                _enderecoExtenso = _enderecoExtenso + ", " + Numero;

            if (Complemento != "")
                _enderecoExtenso = _enderecoExtenso + ", " + Complemento;

            if (Bairro != "")
                _enderecoExtenso = _enderecoExtenso + ", " + Bairro;

            // Cidade is only read at this point, so the city and UF appear only if the navigation
            // was already set when the address was first built.
            if (Cidade != null)
            {
                _enderecoExtenso = _enderecoExtenso + ", " + Cidade.NomeCidade;
                _enderecoExtenso = _enderecoExtenso + ", " + Cidade.UF;
            }

            return _enderecoExtenso;
        }

        #region "Propriedades"
        public string Logradouro { get; private set; }
        public string Numero { get; private set; }
        public string Bairro { get; private set; }
        public string Complemento { get; private set; }
        public Guid? CidadeId { get; private set; }
        public string Cep { get; private set; }
        public string Nome { get; private set; }
        public string Apelido { get; private set; }
        public DateTime? DataNascimento { get; private set; }
        public CPFCNPJ CpfCnpj { get; private set; }
        public string Rg { get; private set; }
        public string IE { get; private set; }
        public string Email { get; private set; }
        public string Telefone { get; private set; }
        public string Celular { get; private set; }
        public string Fax { get; private set; }
        #endregion "Propriedades"

        #region "Relacionamentos"
        public virtual Cidade Cidade { get; set; }
        public virtual ICollection<Empresa> Empresas { get; set; }
        public virtual ICollection<Cliente>? Clientes { get; set; } = null!;

        public virtual ICollection<Fornecedor>? Fornecedores { get; set; } = null!;

        public virtual ICollection<Funcionario>? Funcionarios { get; set; } = null!;
        public virtual ICollection<Financeiro>? Financeiros { get; set; } = null!;
        public virtual ICollection<Fiscal>? Fiscais { get; set; } = null!;
        public virtual ICollection<Compra>? Compras { get; set; } = null!;
        public virtual Contador? Contador { get; set; } = null!;

        public virtual Medico? Medico { get; set; } = null!;
        #endregion "Relacionamentos"

        #region "Metodos"

        /// <summary>
        /// Runs PessoaScope and keeps the result in the inherited ValidationResult, so callers can
        /// inspect it after a false return.
        /// </summary>
        public override bool EhValido()
        {
            var validator = new PessoaScope();
            ValidationResult = validator.Validate(this);

            return ValidationResult.IsValid;
        }
        #endregion "Metodos"
    }

}
