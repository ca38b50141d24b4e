/*
 * Carries the new employee and opening date for an existing cash-register opening, identified by
 * CaixaAberturaId. The values are fixed at construction because the setters are private.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.CaixaDiario.Commands;

public class AtualizarCaixaAberturaCommand : Command
{
    public AtualizarCaixaAberturaCommand(Guid caixaAberturaId, Guid funcionarioId, DateTime dataAbertura)
    {
        CaixaAberturaId = caixaAberturaId;
        FuncionarioId = funcionarioId;
        DataAbertura = dataAbertura;
    }

    public Guid CaixaAberturaId { get; private set; }
    public Guid FuncionarioId { get; private set; }
    public DateTime DataAbertura { get; private set; }
}
