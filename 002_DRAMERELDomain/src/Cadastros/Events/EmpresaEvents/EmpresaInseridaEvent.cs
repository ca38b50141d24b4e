/*
 * Holds the Pessoa passed to the primary constructor as Empresa, which only this class can set.
 */
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Events.EmpresaEvents;

public class EmpresaInseridaEvent(Pessoa empresa) : Core.Events.Event
{
    public Pessoa Empresa { get; private set; } = empresa;
}
