/*
 * Command with the data to create a Balanco: its id, the user and company, and how many sections
 * and counts it has. Only UsuarioId has a public setter, so it can be replaced after construction;
 * the other values are fixed.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands
{
    public class InserirBalancoCommand : Command
    {
        public InserirBalancoCommand(Guid id, Guid usuarioId, byte empresaId, int quantidadeSecoes, int quantidadeContagens)
        {
            Id = id;
            UsuarioId = usuarioId;
            EmpresaId = empresaId;
            QuantidadeSecoes = quantidadeSecoes;
            QuantidadeContagens = quantidadeContagens;
        }

        public Guid Id { get; private set; }
        public Guid UsuarioId { get; set; }
        public byte EmpresaId { get; private set; }
        public int QuantidadeSecoes { get; private set; }
        public int QuantidadeContagens { get; private set; }
    }
}
