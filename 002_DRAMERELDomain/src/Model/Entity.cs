using FluentValidation.Results;

namespace DRAMEREL.Domain.Model
{
    /// <summary>
    /// Base of the entities keyed by a Guid.
    /// </summary>
    public abstract class Entity
    {
        public Guid Id { get; protected set; }

        public ValidationResult ValidationResult { get; protected set; }

        /// <summary>
        /// Entities with rules override this with their scope; the others are always valid.
        /// </summary>
        public virtual bool EhValido()
        {
            ValidationResult = new ValidationResult();
            return true;
        }
    }
}
