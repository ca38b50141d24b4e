/*
 * Request to mark a comanda as eliminated. It carries the comanda id plus the user and company
 * stored on the lancamento the handler creates for it.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    public class EliminarComandaCommand : Command
    {
        public EliminarComandaCommand(Guid id, Guid usuarioId, byte empresaId)
        {
            Id = id;
            UsuarioId = usuarioId;
            EmpresaId = empresaId;
        }

        public Guid Id { get; private set; }
        public Guid UsuarioId { get; private set; }
        public byte EmpresaId { get; private set; }
    }
}
