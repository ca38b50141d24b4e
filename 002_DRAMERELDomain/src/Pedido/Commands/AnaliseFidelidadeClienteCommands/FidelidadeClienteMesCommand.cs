/*
 * Monthly sales summary for one client, keyed by year and month, with document number, name, sale
 * count and total. The public constructor copies each argument into a property with a private
 * setter, so the values are fixed once built.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Commands.AnaliseFidelidadeClienteCommands
{
    public class FidelidadeClienteMesCommand
    {
        protected FidelidadeClienteMesCommand()
        {
        }

        public FidelidadeClienteMesCommand(int ano, int mes, Guid clienteId, String cpfCnpj, String nomeCliente, int quantidadeVendas, decimal total)
        {
            Ano = ano;
            Mes = mes;
            ClienteId = clienteId;
            CpfCnpj = cpfCnpj;
            NomeCliente = nomeCliente;
            QuantidadeVendas = quantidadeVendas;
            Total = total;
        }

        public int Ano { get; private set; }
        /// <summary>
        /// Stored exactly as passed; nothing here checks that it falls between 1 and 12.
        /// </summary>
        public int Mes { get; private set; }
        public Guid ClienteId { get; private set; }
        public String CpfCnpj { get; private set; }
        public String NomeCliente { get; private set; }
        public int QuantidadeVendas { get; private set; }
        public decimal Total { get; private set; }
    }
}
