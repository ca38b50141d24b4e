/*
 * Read-only summary of one client's purchase history: name, phones, first and last purchase dates,
 * purchase count and total. All properties have private setters, and the shown constructor assigns
 * none of them.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Commands.AnaliseFidelidadeClienteCommands
{
    public class AnaliseHistoricoClienteCommand
    {
        public AnaliseHistoricoClienteCommand()
        {
        }

        public Guid ClienteId { get; private set; }
        public String Nome { get; private set; }
        public String Telefones { get; private set; }
        public DateTime PrimeiraCompra { get; private set; }
        public DateTime UltimaCompra { get; private set; }
        public Int32 Quantidade { get; private set; }
        public Decimal Total { get; private set; }
    }
}
