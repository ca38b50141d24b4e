using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Clinica;

/// <summary>
/// Implementação da interface <see cref="IRacaRepository"/>
/// </summary>
public class RacaRepository : IRacaRepository
{
    private DRAMERELContext _context;

    /// <summary>
    /// Construtor que recebe as depêndencias
    /// </summary>
    /// <param name="context">O contexto do projeto</param>
    public RacaRepository(DRAMERELContext context)
    {
        _context = context;
    }

    /// <summary>
    /// Mostra que a entidade <see cref="Raca"/> deve ser atualizada no banco de dados
    /// </summary>
    /// <param name="raca">A entidade que deve ser atualizada</param>
    public void Atualizar(Raca raca)
    {
        // This attaches the entity if needed and flags all properties as changed. The full row is
        // written when the context saves.
        _context.Entry(raca).State = EntityState.Modified;
    }

    /// <summary>
    /// Mostra que a entidade <see cref="Raca"/> deve ser deletada no banco de dados
    /// </summary>
    /// <param name="raca">A entidade que deve ser deletada</param>
    public void Eliminar(Raca raca)
    {
        _context.Racas.Remove(raca);
    }

    /// <summary>
    /// Mostra que a entidade <see cref="Raca"/> deve ser criada no banco de dados
    /// </summary>
    /// <param name="raca">A entidade que deve ser criada</param>
    public void Inserir(Raca raca)
    {
        _context.Racas.Add(raca);
    }

    /// <summary>
    /// Recupera uma lista de entidades <see cref="Raca"/> com base no nome da raça
    /// </summary>
    /// <param name="nome">O nome da raça que será procurada</param>
    /// <returns>Uma lista de entidades <see cref="Raca"/></returns>
    public IEnumerable<Raca> ProcurarPorNome(string nome)
    {
        // Prefix match on NomeRaca. "Lab" returns "Labrador" but not "Golden Lab". Matching is
        // case-sensitive in PostgreSQL, % and _ in nome act as wildcards, and an empty string
        // returns every breed.
        var racas = _context.Racas
                                .AsNoTracking()
                                .Where(x => EF.Functions.Like(x.NomeRaca, $"{nome}%"));
        return racas.ToList();
    }

    /// <summary>
    /// Recupera uma entidade <see cref="Raca"/> com base no id que for fornecido
    /// </summary>
    /// <param name="id">O id da entidade procurada</param>
    /// <returns>Uma entidade <see cref="Raca"/></returns>
    public Raca RecuperarPorId(Guid id)
    {
        // Returns null when no breed has this id, despite the non-nullable return type. The entity
        // comes back untracked.
        return _context.Racas
                    .AsNoTracking()
                    .Where(x => x.Id == id)
                    .FirstOrDefault();
    }

    /// <summary>
    /// Verifica se há algum paciente com o id de raça fornecido
    /// </summary>
    /// <param name="id">O id de raça que será checado</param>
    /// <returns><see langword="true"/> se houver algum paciente com a raça e <see langword="false"/> se não houver algum paciente com a raça</returns>
    public bool TemPacienteComRacaId(Guid id)
    {
        // This is true as soon as one patient uses the breed. Check it before Eliminar so that
        // breeds still referenced by patients are kept.
        return _context.Pacientes.Where(x => x.RacaId == id).Any();
    }
}
