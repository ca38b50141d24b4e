/*
 * Repetition modes for appointment inclusion; Semanal makes the handler generate weekly
 * occurrences.
 */
namespace DRAMEREL.Domain.Agenda.Enums
{
    public enum ETipoRepeticao
    {
        [System.ComponentModel.Description("Não repete")]
        NaoRepete,
        [System.ComponentModel.Description("Semanal")]
        Semanal
    }
}
