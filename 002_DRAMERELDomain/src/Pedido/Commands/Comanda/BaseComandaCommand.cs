using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    /// <summary>
    /// Fields shared by the tab commands; subclasses fill them in their constructors.
    /// </summary>
    public abstract class BaseComandaCommand : Command
    {
        public Guid Id { get; protected set; }
        public Guid UsuarioId { get; protected set; }
        public byte EmpresaId { get; protected set; }
        public String Identificacao { get; protected set; }
        public string Observacao { get; protected set; }
        /// <summary>
        /// The opening operation; its items become the tab's first items.
        /// </summary>
        public IncluirOperacaoComandaCommand Operacao { get; protected set; }
    }
}
