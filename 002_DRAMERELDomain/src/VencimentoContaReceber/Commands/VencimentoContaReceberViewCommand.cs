/*
 * Plain settable view row that pairs a client's id and name with a Documento string.
 */
using System;

namespace DRAMEREL.Domain.VencimentoContaReceber.Commands
{
    public class VencimentoContaReceberViewCommand
    {
        public Guid IdCliente { get; set; }
        public string NomeCliente { get; set; }
        public string Documento { get; set; }
    }
}
