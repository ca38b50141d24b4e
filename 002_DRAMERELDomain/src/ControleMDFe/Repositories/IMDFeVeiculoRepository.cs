namespace DRAMEREL.Domain.ControleMDFe.Repositories;

/// <summary>
/// Storage for the vehicles of the transport manifest (MDF-e). Its handler takes it but does not
/// call it yet, so it declares no member.
/// </summary>
public interface IMDFeVeiculoRepository
{
}
