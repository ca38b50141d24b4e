using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Clinica;

/// <summary>
/// Implementação da Interface de <see cref="IPacienteRepository"/>
/// </summary>
public class PacienteRepository : IPacienteRepository
{
    private DRAMERELContext _context;

    /// <summary>
    /// Construtor que recebe as depêndencias
    /// </summary>
    /// <param name="context">O contexto do projeto</param>
    public PacienteRepository(DRAMERELContext context)
    {
        _context = context;
    }

    /// <summary>
    /// Mostra que a entidade <see cref="Paciente"/> foi alterada no sistema
    /// </summary>
    /// <param name="paciente">A entidade alterada</param>
    public void Atualizar(Paciente paciente)
    {
        // Marking the entity Modified writes all of its columns on save, including ones the caller
        // did not change. It works for detached instances such as those from RecuperarPorId.
        _context.Entry(paciente).State = EntityState.Modified;
    }

    /// <summary>
    /// Mostra que a entidade <see cref="Paciente"/> foi deletada do sistema
    /// </summary>
    /// <param name="paciente">A entidade deletada</param>
    public void Eliminar(Paciente paciente)
    {
        _context.Pacientes.Remove(paciente);
    }

    /// <summary>
    /// Mostra que a entidade <see cref="Paciente"/> foi criada no sistema
    /// </summary>
    /// <param name="paciente">A entidade criada</param>
    public void Inserir(Paciente paciente)
    {
        _context.Pacientes.Add(paciente);
    }

    /// <summary>
    /// Recupera uma lista de entidades <see cref="Paciente"/> com base no nome fornecido
    /// </summary>
    /// <param name="nome">O início do nome procurado</param>
    /// <returns>Uma lista de entidades <see cref="Paciente"/></returns>
    public IEnumerable<Paciente> ProcurarPorNome(string nome)
    {
        // This is a prefix search. "Rex" matches "Rex" and "Rexona" but not "Big Rex". In
        // PostgreSQL, LIKE is case-sensitive, and any % or _ inside nome acts as a wildcard. An
        // empty nome matches every patient.
        var atendimentos = _context.Pacientes
                                .AsNoTracking()
                                .Where(x => EF.Functions.Like(x.Nome, $"{nome}%"));
        return atendimentos.ToList();
    }

    /// <summary>
    /// Recupera uma entidade <see cref="Paciente"/> com base no id fornecido
    /// </summary>
    /// <param name="id">O id da entidade procurada</param>
    /// <returns>Uma entidade <see cref="Paciente"/></returns>
    public Paciente? RecuperarPorId(Guid id)
    {
        // Returns null when no patient has this id. The result is not tracked.
        return _context.Pacientes
                        .AsNoTracking()
                        .Where(x => x.Id == id)
                        .FirstOrDefault();
    }

    /// <summary>
    /// Verifica se há um atendimento com o id de paciente fornecido
    /// </summary>
    /// <param name="pacienteId">O id de paciente fornecido</param>
    /// <returns><see langword="true"/> se houver um atendimento com o id de paciente fornecido e <see langword="false"/> se não</returns>
    public bool TemAtendimentoComPacienteId(Guid pacienteId)
    {
        // Any() becomes an EXISTS query, so it stops at the first match. Use this check before
        // Eliminar to keep from removing a patient that appointments still reference.
        return _context.Atendimentos.Where(x => x.PacienteId == pacienteId).Any();
    }
}
