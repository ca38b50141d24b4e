/*
 * Sets the Id inherited from BaseUsuarioCommand from a Guid and declares nothing else.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands
{
    public class EliminarUsuarioCommand : BaseUsuarioCommand
    {
        public EliminarUsuarioCommand(Guid id)
        {
            this.Id = id;
        }
    }
}
