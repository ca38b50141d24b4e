/*
 * Persistence contract for vehicles: insert, update (Atulizar), delete, fetch by Guid or plate
 * string, and search by model string.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
    public interface IVeiculoReposotiry
    {
        void Inserir (Veiculo veiculo);
        void Atulizar (Veiculo veiculo);
        void Eliminar (Veiculo veiculo);
        Veiculo RecuperarPorId (Guid id);
        Veiculo RecuperarPorPlaca (String placa);
        IEnumerable<Veiculo> ProcurarPorModelo (String modelo);
    }
}
