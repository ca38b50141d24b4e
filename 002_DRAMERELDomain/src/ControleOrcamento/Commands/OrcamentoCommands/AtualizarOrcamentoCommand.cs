/*
 * Reuses the insert command's fields and its empty Itens list for an existing budget, which
 * OrcamentoCommandHandler finds by Id.
 */
using FluentValidation;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands
{
    public class AtualizarOrcamentoCommand : InserirOrcamentoCommand
	{
		public AtualizarOrcamentoCommand(Guid id, Guid clienteId, Guid funcionarioId, string observacao)
			: base(id, clienteId, funcionarioId, observacao)
		{
        }
	}
}
