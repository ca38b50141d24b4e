/*
 * Persistence contract for patients. TemAtendimentoComPacienteId reports whether any appointment
 * refers to the patient, which callers can check before Eliminar.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Domain.Clinica.Repositories
{
    public interface IPacienteRepository
    {
        void Inserir(Paciente paciente);
        void Atualizar(Paciente paciente);
        void Eliminar(Paciente paciente);
        Paciente RecuperarPorId(Guid id);
        IEnumerable<Paciente> ProcurarPorNome(string nome);
        bool TemAtendimentoComPacienteId(Guid pacienteId);
    }
}
