/*
 * Holds one accounting account: its number, name, nature, a one-character Tipo, an integer Nivel,
 * a ContaContabilReferenciaRFB code and a CPFCNPJ value. It also reaches the FiscalNatureza
 * records linked to it. Every field has a private setter and is set once through the constructor,
 * and no method changes them afterwards. EhValido runs a new ContaContabilScope and keeps the
 * result in ValidationResult, so callers read it for details after a false return.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class ContaContabil : Entity
    {
        /// <summary>
        /// Protected, so outside code cannot build an account whose fields are all at their
        /// defaults.
        /// </summary>
        protected ContaContabil() { }

        public ContaContabil(Guid id,
            DateTime dataAlteracao,
            string numeroConta,
            string nomeConta,
            EContaContabilNatureza natureza,
            char tipo,
            int nivel,
            string contaReferenciaRFB,
            CPFCNPJ cnpj)
        {
            Id = id;
            DataAlteracao = dataAlteracao;
            NumeroConta = numeroConta;
            NomeConta = nomeConta;
            Natureza = natureza;
            Tipo = tipo;
            Nivel = nivel;
            ContaReferenciaRFB = contaReferenciaRFB;
            Cnpj = cnpj;
        }

        public DateTime DataAlteracao { get; private set; }
        public string NumeroConta { get; private set; }
        public string NomeConta { get; private set; }
        public EContaContabilNatureza Natureza { get; private set; }
        public char Tipo { get; private set; }
        public int Nivel { get; private set; }
        public string ContaReferenciaRFB { get; private set; }
        public CPFCNPJ Cnpj { get; private set; }

        public virtual ICollection<FiscalNatureza> FiscalNaturezas { get; set; }

        public override bool EhValido()
        {
            ContaContabilScope _scope = new();
            ValidationResult = _scope.Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
