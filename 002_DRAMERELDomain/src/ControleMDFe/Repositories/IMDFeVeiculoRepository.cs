using DRAMEREL.Domain.ControleMDFe.Entities;

namespace DRAMEREL.Domain.ControleMDFe.Repositories;

/// <summary>
/// Storage for the vehicles of the transport manifest (MDF-e). No service sends the vehicle
/// commands and the model maps no table for vehicles, so nothing implements it yet.
/// </summary>
public interface IMDFeVeiculoRepository
{
    void Atualizar(MDFeVeiculo mdfeVeiculo);
    void Eliminar(Guid id);
}
