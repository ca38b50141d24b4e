/*
 * Workstation update event carrying no data beyond its base type.
 */
namespace DRAMEREL.Domain.Configuracao.Events
{
    public class EstacaoAtualizadaEvent : BaseEstacaoEvent
    {
        public EstacaoAtualizadaEvent()
        {
        }
    }
}
