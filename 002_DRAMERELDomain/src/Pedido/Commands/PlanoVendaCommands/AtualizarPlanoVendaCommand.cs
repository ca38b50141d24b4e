using System;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Domain.Pedido.Commands.PlanoVendaCommands
{
    /// <summary>
    /// Carries the same data as the insert command; a separate type lets the bus route it to the
    /// update handler.
    /// </summary>
    public class AtualizarPlanoVendaCommand : InserirPlanoVendaCommand
    {
        public AtualizarPlanoVendaCommand(Guid id, string descricao, EEspecieValor especieValor, decimal valorMinimo)
            : base(id, descricao, especieValor, valorMinimo)
        {
        }
    }
}
