/*
 * Builds the command that opens a session by setting the fields inherited from
 * BaseCaixaAberturaCommand. The same type serves as the next opening inside a closing command.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class InserirCaixaAberturaCommand : BaseCaixaAberturaCommand
    {
        public InserirCaixaAberturaCommand(Guid caixaId, Guid funcionarioId, DateTime dataAbertura, int turno, decimal saldoAbertura, bool combustivel)
        {
            CaixaId = caixaId;
            FuncionarioId = funcionarioId;
            DataAbertura = dataAbertura;
            Turno = turno;
            SaldoAbertura = saldoAbertura;
            Combustivel = combustivel;
        }
    }
}
