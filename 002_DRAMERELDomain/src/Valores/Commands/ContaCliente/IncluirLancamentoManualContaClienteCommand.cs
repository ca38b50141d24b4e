/*
 * Request to post a manual entry on a client account, with an optional due date and duplicate
 * number. It starts as a non-import entry; MarcarComoImportacao switches it to an import, and
 * nothing switches it back.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.ContaCliente
{
    public class IncluirLancamentoManualContaClienteCommand : Command
    {
        public IncluirLancamentoManualContaClienteCommand(Guid clienteId, DateTime? dataVencimento, decimal valor, string observacao, int? numeroDuplicata)
        {
            ClienteId = clienteId;
            DataVencimento = dataVencimento;
            Valor = valor;
            // Only the exact empty string is replaced by the default text; null or whitespace-only
            // input is stored as given.
            Observacao = observacao == "" ? "LANCAMENTO MANUAL" : observacao;
            NumeroDuplicata = numeroDuplicata;
            Importacao = false;
        }

        public Guid ClienteId { get; private set; }
        public DateTime? DataVencimento { get; private set; }
        public decimal Valor { get; private set; }
        public string Observacao { get; private set; }
        public int? NumeroDuplicata { get; private set; }
        public bool Importacao { get; private set; }
        public void MarcarComoImportacao()
        {
            Importacao = true;
        }
    }
}
