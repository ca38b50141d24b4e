/*
 * Workstation insertion event carrying no data beyond its base type.
 */
namespace DRAMEREL.Domain.Configuracao.Events
{
    public class EstacaoInseridaEvent : BaseEstacaoEvent
    {
        public EstacaoInseridaEvent()
        {
        }
    }
}
