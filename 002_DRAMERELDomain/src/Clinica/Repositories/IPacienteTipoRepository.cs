/*
 * Persistence contract for patient types. TemPacienteComTipoId reports whether any patient uses
 * the type, which callers can check before Eliminar.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Domain.Clinica.Repositories
{
    public interface IPacienteTipoRepository
    {
        void Inserir(PacienteTipo tipo);
        void Atualizar(PacienteTipo tipo);
        void Eliminar(PacienteTipo tipo);
        PacienteTipo RecuperarPorId(Guid id);
        IEnumerable<PacienteTipo> ProcurarPorNome(string nome);
        bool TemPacienteComTipoId(Guid id);
    }
}
