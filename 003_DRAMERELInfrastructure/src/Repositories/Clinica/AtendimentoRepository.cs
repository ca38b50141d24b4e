using Dapper;
using Include.Core.Helper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Clinica;

/// <summary>
/// Implementação da interface de <see cref="IAtendimentoRepository"/>
/// </summary>
public class AtendimentoRepository : IAtendimentoRepository
{
    private DRAMERELContext _context;

    /// <summary>
    /// Construtor que recebe as dependências
    /// </summary>
    /// <param name="context">O contexto do projeto</param>
    public AtendimentoRepository(DRAMERELContext context)
    {
        _context = context;
    }

    /// <summary>
    /// Mostra que a entidade <see cref="Atendimento"/> deve ser atualizada no banco de dados
    /// </summary>
    /// <param name="atendimento">O atendimento a ser atualizado</param>
    public void Atualizar(Atendimento atendimento)
    {
        // This attaches the entity if it is detached and marks every column as modified, so the
        // whole row is written on the next save. Nothing is sent to the database by this call.
        _context.Entry(atendimento).State = EntityState.Modified;
    }

    /// <summary>
    /// Mostra que a entidade <see cref="AtendimentoAnexo"/> deve ser atualizada no banco de dados
    /// </summary>
    /// <param name="anexo">O anexo a ser atualizado</param>
    public void AtualizarAnexo(AtendimentoAnexo anexo)
    {
        _context.Entry(anexo).State = EntityState.Modified;
    }

    /// <summary>
    /// Recupera uma lista de <see cref="ConsultaAtendimentoCommand"/> com os atendimentos do banco de dados que atendem ao filtro
    /// </summary>
    /// <param name="filtro">O filtro de período, cliente e paciente</param>
    /// <returns>Uma lista de <see cref="ConsultaAtendimentoCommand"/></returns>
    public List<ConsultaAtendimentoCommand> Consulta(ConsultaAtendimentoFiltroCommand filtro)
    {
        var whereLancamento = "";
        var dataInicial = filtro.Periodo.DataInicial;
        var dataFinal = filtro.Periodo.DataFinal;
        var clienteId = filtro.ClienteId;
        var pacienteId = filtro.PacienteId;

        // Conditions are appended in a fixed order, and each one checks whether the clause is
        // still empty to choose between WHERE and AND. With no filter set, the query returns every
        // appointment.
        if (dataInicial.HasValue) { whereLancamento = "WHERE L.\"DataLancamento\" >= @dataInicial"; }
        if (dataFinal.HasValue)
        {
            // The end date is passed through DataFinal() before it is bound, so the upper bound
            // uses the adjusted value rather than the raw one from the filter.
            dataFinal = dataFinal.DataFinal();
            whereLancamento += (whereLancamento == "" ? "WHERE" : " AND") + " L.\"DataLancamento\" <= @dataFinal";
        }
        if (clienteId.HasValue)
        {
            // The client and patient filters can be combined. With both set, only rows matching
            // both ids are returned.
            whereLancamento += (whereLancamento == "" ? "WHERE" : " AND") + " A.\"ClienteId\" = @clienteId";
        }
        if (pacienteId.HasValue)
        {
            whereLancamento += (whereLancamento == "" ? "WHERE" : " AND") + " A.\"PacienteId\" = @pacienteId";
        }

        // The interpolated text only ever holds fixed fragments built above. Filter values reach
        // the database as Dapper parameters whose names must match the @ placeholders. Parameters
        // that are null stay unreferenced because their condition was never added.
        return _context
            .Connection()
            .Query<ConsultaAtendimentoCommand>($@"SELECT A.""Id"" AS AtendimentoId, L.""DataLancamento"", A.""ClienteId"", A.""PacienteId"", PC.""Nome"" AS ClienteNome, P.""Nome"" AS PacienteNome, A.""Prontuario"", A.""TemAnexo""
                                FROM ""Atendimento"" AS A
                                Inner Join ""Lancamento"" AS L On A.""LancamentoId"" = L.""Id""
                                Inner Join ""Cliente"" AS C On A.""ClienteId"" = C.""Id""
                                Inner Join ""Pessoa"" AS PC On C.""PessoaId"" = PC.""Id""
                                Inner Join ""Paciente"" AS P On A.""PacienteId"" = P.""Id""
                                {whereLancamento}
                                ORDER BY L.""DataLancamento""",
                                new
                                {
                                    dataInicial,
                                    dataFinal,
                                    clienteId,
                                    pacienteId
                                })
            .ToList();
    }

    /// <summary>
    /// Mostra que a entidade <see cref="Atendimento"/> deve ser deletada no banco de dados
    /// </summary>
    /// <param name="atendimento">O atendimento a ser deletado</param>
    public void Eliminar(Atendimento atendimento)
    {
        // This only marks the entity for deletion. The delete happens when the context saves.
        _context.Atendimentos.Remove(atendimento);
    }

    /// <summary>
    /// Mostra que a entidade <see cref="AtendimentoAnexo"/> deve ser deletada no banco de dados
    /// </summary>
    /// <param name="anexo">O anexo a ser deletado</param>
    public void EliminarAnexo(AtendimentoAnexo anexo)
    {
        _context.AtendimentoAnexos.Remove(anexo);
    }

    /// <summary>
    /// Mostra que a entidade <see cref="Atendimento"/> deve ser criada no banco de dados
    /// </summary>
    /// <param name="atendimento">O atendimento a ser criado</param>
    public void Inserir(Atendimento atendimento)
    {
        _context.Atendimentos.Add(atendimento);
    }

    /// <summary>
    /// Mostra que a entidade <see cref="AtendimentoAnexo"/> deve ser criada no banco de dados
    /// </summary>
    /// <param name="anexo">O anexo a ser criado</param>
    public void InserirAnexo(AtendimentoAnexo anexo)
    {
        _context.AtendimentoAnexos.Add(anexo);
    }

    /// <summary>
    /// Recupera uma lista de <see cref="Atendimento"/> com base no id do cliente fornecido
    /// </summary>
    /// <param name="clienteId">O id do cliente que será procurado</param>
    /// <returns>Uma lista de <see cref="Atendimento"/></returns>
    public IEnumerable<Atendimento> RecuperarPorClienteId(Guid clienteId)
    {
        // AsNoTracking returns detached entities. Pass them to Atualizar or Eliminar to have
        // changes recorded. Only Lancamento is loaded, and Anexos stays unloaded here.
        return _context.Atendimentos
                    .AsNoTracking()
                    .Include(x => x.Lancamento)
                    .Where(x => x.ClienteId == clienteId).ToList();
    }

    /// <summary>
    /// Recupera uma entidade <see cref="Atendimento"/> com base no seu id
    /// </summary>
    /// <param name="id">O id da entidade que será recuperada</param>
    /// <returns>Uma entidade <see cref="Atendimento"/></returns>
    public Atendimento? RecuperarPorId(Guid id)
    {
        // Both Anexos and Lancamento are loaded, unlike the list queries. The method returns null
        // when no appointment has this id.
        return _context.Atendimentos
                    .AsNoTracking()
                    .Include(x => x.Anexos)
                    .Include(x => x.Lancamento)
                    .Where(x => x.Id == id)
                    .FirstOrDefault();
    }

    /// <summary>
    /// Recupera uma lista de <see cref="Atendimento"/> com base no id do paciente fornecido
    /// </summary>
    /// <param name="pacienteId">O id do paciente que será procurado</param>
    /// <returns>Uma lista de <see cref="Atendimento"/></returns>
    public IEnumerable<Atendimento> RecuperarPorPacienteId(Guid pacienteId)
    {
        return _context.Atendimentos
                    .AsNoTracking()
                    .Include(x => x.Lancamento)
                    .Where(x => x.PacienteId == pacienteId).ToList();
    }
}
