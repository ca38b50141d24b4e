/*
 * Update command for a motoboy record; it adds nothing to the insert command and carries the same
 * five values.
 */
using System;
using DRAMEREL.Domain.Cadastros.ValueObject;

namespace DRAMEREL.Domain.Cadastros.Commands.MotoboyCommands
{
    public class AtualizarMotoboyCommand : InserirMotoboyCommand
    {
        public AtualizarMotoboyCommand(Guid id, string nome, string telefone, CPFCNPJ cpf, string observacao) : base(id, nome, telefone, cpf, observacao)
        {
        }
    }
}
