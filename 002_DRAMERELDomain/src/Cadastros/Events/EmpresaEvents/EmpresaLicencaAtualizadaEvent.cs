/*
 * Holds the Cnpj and Licenca strings passed to the primary constructor, with no validation or
 * formatting.
 */
namespace DRAMEREL.Domain.Cadastros.Events.EmpresaEvents;

public class EmpresaLicencaAtualizadaEvent(string cnpj, string licenca) : Core.Events.Event
{
    public string Cnpj { get; private set; } = cnpj;
    public string Licenca { get; private set; } = licenca;
}
