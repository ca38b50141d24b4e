/*
 * Registers a Pessoa as a Contador with a CPFCNPJ value and a CRC string, and reaches linked
 * Empresas through ContadorEmpresa rows. EhValido runs a new ContadorScope and stores the result
 * in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class Contador : Entity
    {
        protected Contador() { }

        /// <summary>
        /// Stores the values as passed; ContadorEmpresas and Pessoa stay null.
        /// </summary>
        public Contador(Guid id, Guid pessoaId, CPFCNPJ cnpj, string crc)
        {
            Id = id;
            PessoaId = pessoaId;
            Cnpj = cnpj;
            Crc = crc;
        }

        public Guid PessoaId { get; private set; }
        public CPFCNPJ Cnpj { get; private set; }
        public string Crc { get; private set; }

        public virtual ICollection<ContadorEmpresa> ContadorEmpresas { get; set; }
        public virtual Pessoa Pessoa { get; set; }

        public override bool EhValido()
        {
            ContadorScope _scope = new();
            ValidationResult = _scope.Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
