using System;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    /// <summary>
    /// Carries the same data as the insert command; a separate type lets the bus route it to the
    /// update handler.
    /// </summary>
    public class AtualizarComandaImpressoraCommand : InserirComandaImpressoraCommand
    {
        public AtualizarComandaImpressoraCommand(Guid id, String impressora, string endereco, byte empresaId, bool imprimirItensSeparado)
            : base(id, impressora, endereco, empresaId, imprimirItensSeparado)
        {
        }
    }
}
