/*
 * Command that carries a single Guid identifier; the private setter keeps it fixed after
 * construction.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Configuracao.Commands.LayoutRelatorioCommands;

public class EliminarLayoutRelatorioCommand : Command
{
    public EliminarLayoutRelatorioCommand(Guid id)
    {
        Id = id;
    }
    public Guid Id { get; private set; }
}
