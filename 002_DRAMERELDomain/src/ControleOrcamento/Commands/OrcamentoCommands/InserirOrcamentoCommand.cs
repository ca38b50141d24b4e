/*
 * Carries a new budget's identifiers, note and item lines to OrcamentoCommandHandler, which sums
 * the items' totals into the budget header.
 */
using FluentValidation;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands
{
    public class InserirOrcamentoCommand : Command
    {
        public InserirOrcamentoCommand(Guid id, Guid clienteId, Guid funcionarioId, string observacao)
        {
            Id = id;
            ClienteId = clienteId;
            FuncionarioId = funcionarioId;
            Observacao = observacao;
            // Starts empty rather than null, so when the caller sets no items the handler's Sum
            // calls give zero totals and its ForEach adds no lines.
            Itens      = new List<VendaItemCommand>();
        }

        public Guid Id { get; private set; }
        public Guid ClienteId { get; private set; }
        public Guid FuncionarioId { get; private set; }
        public string Observacao { get; private set; }

        public List<VendaItemCommand> Itens      { get; set; }
    }
}
