/*
 * Update command for a cash register that reuses the insert command's fields, passing id, company
 * and description straight to its base constructor.
 */
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using System;

namespace DRAMEREL.Domain.CaixaDiario.Commands;

public class AtualizarCaixaCommand : InserirCaixaCommand
{
    public AtualizarCaixaCommand(Guid id, byte empresaId, string descricao)
        : base(id, empresaId, descricao)
    {
    }
}
