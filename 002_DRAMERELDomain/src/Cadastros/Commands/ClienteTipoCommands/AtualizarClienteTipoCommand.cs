/*
 * Carries the same data as InserirClienteTipoCommand, passing id and name straight to its
 * constructor; only the class itself tells them apart.
 */
using System;
namespace DRAMEREL.Domain.Cadastros.Commands.ClienteTipoCommands
{
    public class AtualizarClienteTipoCommand : InserirClienteTipoCommand
    {
        public AtualizarClienteTipoCommand(Guid id, string nomeTipo) : base(id, nomeTipo)
        {
        }
    }
}
