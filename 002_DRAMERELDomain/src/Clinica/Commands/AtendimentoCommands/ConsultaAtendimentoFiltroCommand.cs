/*
 * Filter for Atendimento searches by optional client and patient ids. Both are nullable and are
 * set only through the constructor.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;

public class ConsultaAtendimentoFiltroCommand
{
    public ConsultaAtendimentoFiltroCommand(Guid? clienteId, Guid? pacienteId)
    {
        ClienteId = clienteId;
        PacienteId = pacienteId;
    }

    public PeriodoDatasCommand Periodo { get; private set; }
    public Guid? ClienteId { get; private set; }
    public Guid? PacienteId { get; private set; }
}
