using FluentValidation.Results;

namespace DRAMEREL.Domain.Core.Validacao
{
    /// <summary>
    /// Base of the entities that declare their own key (byte, string...) but validate like Entity.
    /// </summary>
    public abstract class EntityValidacao
    {
        public ValidationResult ValidationResult { get; protected set; }

        public virtual bool EhValido()
        {
            ValidationResult = new ValidationResult();
            return true;
        }
    }
}
