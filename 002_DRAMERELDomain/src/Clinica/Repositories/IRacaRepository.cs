/*
 * Persistence contract for breeds. TemPacienteComRacaId reports whether any patient refers to the
 * breed, which callers can check before Eliminar.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Domain.Clinica.Repositories
{
    public interface IRacaRepository
    {
        void Inserir(Raca raca);
        void Atualizar(Raca raca);
        void Eliminar(Raca raca);
        Raca RecuperarPorId(Guid id);
        IEnumerable<Raca> ProcurarPorNome(string nomeRaca);
        bool TemPacienteComRacaId(Guid id);
    }
}
