using FluentValidation.Results;

namespace DRAMEREL.Domain.Model
{
    /// <summary>
    /// Base of the entities keyed by a Guid.
    /// </summary>
    public abstract class Entity
    {
        public Guid Id { get; protected set; }

        /// <summary>
        /// Starts empty (valid), so an entity with no rules that only reads it is valid.
        /// </summary>
        public ValidationResult ValidationResult { get; protected set; } = new ValidationResult();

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
