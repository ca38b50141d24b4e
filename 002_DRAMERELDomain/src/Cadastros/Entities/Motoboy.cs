/*
 * Holds a delivery rider with a name, a CPFCNPJ value object, a phone and notes. MotoboyScope
 * validates it, and it is linked to the VendaEntrega records in Entregas.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class Motoboy : Entity
    {
        protected Motoboy()
        { }

        /// <summary>
        /// Eliminado is left false for every new rider. The fields are stored as given, and
        /// EhValido runs MotoboyScope and keeps the result in ValidationResult.
        /// </summary>
        public Motoboy(Guid id, string nome, CPFCNPJ cpf, string telefone, string observacao)
        {
            Id = id;
            Nome = nome;
            Cpf = cpf;
            Telefone = telefone;
            Observacao = observacao;
        }

        public string Nome { get; private set; }
        public CPFCNPJ Cpf { get; private set; }
        public string Telefone { get; private set; }
        public string Observacao { get; private set; }
        public bool Eliminado { get; private set; }

        public virtual ICollection<VendaEntrega>? Entregas { get; set; } = null!;

        public override bool EhValido()
        {
            var validator = new MotoboyScope();
            ValidationResult = validator.Validate(this);
            return ValidationResult.IsValid;
        }

        /// <summary>
        /// One-way soft delete; no method here clears the flag.
        /// </summary>
        public void Eliminar()
        {
            Eliminado = true;
        }
    }
}
