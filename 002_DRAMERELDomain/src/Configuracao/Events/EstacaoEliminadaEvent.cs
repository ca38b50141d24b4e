/*
 * Workstation deletion event carrying no data beyond its base type.
 */
namespace DRAMEREL.Domain.Configuracao.Events
{
    public class EstacaoEliminadaEvent : BaseEstacaoEvent
    {
        public EstacaoEliminadaEvent()
        {
        }
    }
}
