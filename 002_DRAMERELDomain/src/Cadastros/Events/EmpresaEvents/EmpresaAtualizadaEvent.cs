/*
 * Holds the old and new Pessoa passed to the primary constructor in properties that only this
 * class can set.
 */
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Events.EmpresaEvents;

public class EmpresaAtualizadaEvent(Pessoa pessoaOld, Pessoa pessoaNew) : Core.Events.Event
{
    public Pessoa PessoaOld { get; private set; } = pessoaOld;
    public Pessoa PessoaNew { get; private set; } = pessoaNew;
}
