/*
 * Flat, freely settable row describing one Atendimento for listing: ids, entry date, client and
 * patient names, record text and whether it has attachments.
 */
using System;

namespace DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;

public class ConsultaAtendimentoCommand
{
    public Guid AtendimentoId { get; set; }
    public Guid ClienteId { get; set; }
    public Guid PacienteId { get; set; }
    public DateTime DataLancamento { get; set; }
    public string ClienteNome { get; set; }
    public string PacienteNome { get; set; }
    public string Prontuario { get; set; }
    public bool TemAnexo { get; set; }
}
