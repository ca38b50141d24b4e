using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Clinica;

/// <summary>
/// Implementação da Interface de <see cref="IPacienteTipoRepository"/>
/// </summary>
public class PacienteTipoRepository : IPacienteTipoRepository
{
    private DRAMERELContext _context;

    /// <summary>
    /// Construtor que recebe as dependências
    /// </summary>
    /// <param name="context">O contexto do projeto</param>
    public PacienteTipoRepository(DRAMERELContext context)
    {
        _context = context;
    }

    /// <summary>
    /// Mostra que a entidade <see cref="PacienteTipo"/> deve ser atualizada no banco de dados
    /// </summary>
    /// <param name="tipo">A entidade que deve ser atualizada</param>
    public void Atualizar(PacienteTipo tipo)
    {
        // This marks the whole entity Modified without loading it, so every column is overwritten
        // on the next save.
        _context.Entry(tipo).State = EntityState.Modified;
    }

    /// <summary>
    /// Mostra que a entidade <see cref="PacienteTipo"/> deve ser deletada no banco de dados
    /// </summary>
    /// <param name="tipo">A entidade que deve ser deletada</param>
    public void Eliminar(PacienteTipo tipo)
    {
        // This only stages the deletion. The row is removed when the context saves.
        _context.PacientesTipos.Remove(tipo);
    }

    /// <summary>
    /// Mostra que a entidade <see cref="PacienteTipo"/> deve ser criada no banco de dados
    /// </summary>
    /// <param name="tipo">A entidade que deve ser criada</param>
    public void Inserir(PacienteTipo tipo)
    {
        _context.PacientesTipos.Add(tipo);
    }

    /// <summary>
    /// Recupera uma lista de entidades <see cref="PacienteTipo"/> com base no nome do tipo de paciente fornecido
    /// </summary>
    /// <param name="nome">O nome do tipo de paciente que será procurado</param>
    /// <returns>Uma lista de entidades <see cref="PacienteTipo"/></returns>
    public IEnumerable<PacienteTipo> ProcurarPorNome(string nome)
    {
        // Prefix match on NomeTipo. "Ca" returns "Cão" and "Cavalo". Matching is case-sensitive in
        // PostgreSQL, and % or _ typed in nome are treated as wildcards. An empty string returns
        // every type.
        var tipos = _context.PacientesTipos
                                .AsNoTracking()
                                .Where(x => EF.Functions.Like(x.NomeTipo, $"{nome}%"));
        return tipos.ToList();
    }

    /// <summary>
    /// Recupera uma entidade <see cref="PacienteTipo"/> com base no id que for fornecido
    /// </summary>
    /// <param name="id">O id da entidade procurada</param>
    /// <returns>Uma entidade <see cref="PacienteTipo"/></returns>
    public PacienteTipo RecuperarPorId(Guid id)
    {
        // FirstOrDefault yields null when the id is absent, even though the declared return type
        // is not nullable. Callers have to check the result.
        return _context.PacientesTipos
                    .AsNoTracking()
                    .Where(x => x.Id == id)
                    .FirstOrDefault();
    }

    /// <summary>
    /// Verifica se há um paciente com o id de tipo de paciente fornecido
    /// </summary>
    /// <param name="id">O id do tipo de paciente que será checado</param>
    /// <returns><see langword="true"/> se houver um paciente com o tipo de paciente e <see langword="false"/> se não houver</returns>
    public bool TemPacienteComTipoId(Guid id)
    {
        // This reports whether any patient still points to this type. Call it before removal so
        // that deleting a type does not leave patients referencing it.
        return _context.Pacientes.Where(x => x.PacienteTipoId == id).Any();
    }
}
