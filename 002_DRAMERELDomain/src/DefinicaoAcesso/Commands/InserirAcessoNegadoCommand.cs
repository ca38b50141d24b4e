/*
 * Records that a user was refused a function. The handler adds the current time when storing it,
 * so the command carries only the three ids.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.DefinicaoAcesso.Commands
{
    public class InserirAcessoNegadoCommand : Command
    {
        public InserirAcessoNegadoCommand(Guid id, Guid usuarioId, Guid funcaoId)
        {
            Id = id;
            UsuarioId = usuarioId;
            FuncaoId = funcaoId;
        }

        public Guid Id { get; private set; }
        public Guid UsuarioId { get; private set; }
        public Guid FuncaoId { get; private set; }
    }
}
