/*
 * Holds a doctor record tied to a Pessoa through PessoaId, with a CRM and notes, and linked to the
 * optical prescription records that refer to it.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class Medico : Entity
    {
        /// <summary>
        /// Unlike the other entities alongside it, this one receives the eliminated flag as a
        /// parameter, and it has no parameterless constructor.
        /// </summary>
        public Medico(Guid id, Guid pessoaId, string cRM, string? observacao, bool eliminado)
        {
            Id = id;
            PessoaId = pessoaId;
            CRM = cRM;
            Observacao = observacao;
            Eliminado = eliminado;
        }

        #region "Propriedades"

        public Guid PessoaId { get; private set; }

        public string CRM { get; private set; } = null!;

        public string? Observacao { get; private set; }

        public bool Eliminado { get; private set; }
        #endregion "Propriedades"


        #region "Relacionamentos"

        public virtual ICollection<Pedido.Entities.VendaReceitaOptica>? ReceitasOpticas { get; set; } = null!;

        public virtual Pessoa Pessoa { get; set; } = null!;
        #endregion "Relacionamentos"



        #region "Métodos"
        /// <summary>
        /// Always returns true: no scope is run, so CRM and PessoaId are not checked.
        /// </summary>
        public override bool EhValido() => true;

        /// <summary>
        /// Internal, so only code in the same assembly can soft-delete a doctor.
        /// </summary>
        internal void Eliminar()
        {
            Eliminado = true;
        }
        #endregion "Métodos"
    }
}
