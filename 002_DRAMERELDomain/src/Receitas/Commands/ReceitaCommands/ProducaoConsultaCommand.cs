/*
 * Read-only row for a production query result, holding the id, entry date, product name and
 * quantity, all set once in the constructor. Unlike the insert and delete messages, it does not
 * derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Receitas.Commands.ReceitaCommands
{
    public class ProducaoConsultaCommand
    {
        public ProducaoConsultaCommand(Guid id, DateTime dataLancamento, string nomeProduto, decimal quantidade)
        {
            Id = id;
            DataLancamento = dataLancamento;
            NomeProduto = nomeProduto;
            Quantidade = quantidade;
        }

        public Guid Id { get; private set; }
        public DateTime DataLancamento { get; private set; }
        public string NomeProduto { get; private set; }
        public decimal Quantidade { get; private set; }
    }
}
