/*
 * Command to record an operation on a section count for a given user and company. The constructor
 * does not set its item list, which has a public setter, so the list is null until the caller
 * assigns it.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands
{
    public class InserirBalancoSecaoContagemOperacaoCommand : Command
    {
        public InserirBalancoSecaoContagemOperacaoCommand(Guid balancoSecaoContagemId, Guid usuarioId, byte empresaId)
        {
            BalancoSecaoContagemId = balancoSecaoContagemId;
            UsuarioId = usuarioId;
            EmpresaId = empresaId;
        }

        public Guid BalancoSecaoContagemId { get; private set; }
        public Guid UsuarioId { get; private set; }
        public byte EmpresaId { get; private set; }
        public List<BalancoSecaoContagemOperacaoItemCommand> Itens { get; set; }
    }
}
