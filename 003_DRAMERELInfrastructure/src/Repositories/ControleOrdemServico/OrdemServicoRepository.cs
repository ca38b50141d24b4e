/*
 * Persists service orders (OrdemServico) with their events and linked value objects through the
 * shared DRAMERELContext. Inserts, updates and removals only register changes with Entity
 * Framework and are written when the caller saves the context. Consulta builds a Dapper SQL
 * listing of orders joined to their sale, client, employee, last event and invoicing launch; the
 * other reads are untracked EF queries, so entities they return must go back through Atualizar or
 * the Remove methods to change the database.
 */
using Dapper;
using Include.Core.Helper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.ControleOrdemServico
{
    public class OrdemServicoRepository : IOrdemServicoRepository
    {
        private DRAMERELContext _context;
        public OrdemServicoRepository(DRAMERELContext context)
        {
            _context = context;
        }
        /// <summary>
        /// Marks the whole order as Modified so every column is written on save; needed because
        /// RecuperarPorId returns untracked entities.
        /// </summary>
        public void Atualizar(Domain.ControleOrdemServico.Entities.OrdemServico os)
        {
            _context.Entry(os).State = EntityState.Modified;
        }

        /// <summary>
        /// Status is always filtered, so the WHERE starts with it and every optional filter can
        /// simply append AND; values travel as Dapper parameters.
        /// </summary>
        public IEnumerable<OrdemServicoConsultaCommand> Consulta(
            OrdemServicoConsultaFiltroCommand filtro)
        {
            string where = "WHERE OS.\"Status\" = @status";
            string join = "";

            // Overwrites the filter's DataFinal with the result of Strings.DataFinal before it is
            // tested and bound, so the caller's filter object is changed too.
            filtro.DataFinal = Strings.DataFinal(filtro.DataFinal);
            // With both dates the range is BETWEEN; with only one, the range is open on the other
            // side; with neither, dates are not filtered.
            if (filtro.DataInicial.HasValue && filtro.DataFinal.HasValue)
                where += " AND L.\"DataLancamento\" BETWEEN @dataInicial And @dataFinal";
            else if (filtro.DataInicial.HasValue)
                where += " AND L.\"DataLancamento\" >= @dataInicial";
            else if (filtro.DataFinal.HasValue)
                where += " AND L.\"DataLancamento\" <= @dataFinal";

            // UE comes from a left join, so once this filter is set, orders with no last event are
            // excluded.
            if (filtro.OrdemServicoStatusId.HasValue)
                where += " AND UE.\"OrdemServicoStatusId\" = @ordemServicoStatusId";

            if (filtro.ClienteId.HasValue)
                where += " AND V.\"ClienteId\" = @clienteId";

            if (filtro.FuncionarioId.HasValue)
                where += " AND V.\"FuncionarioId\" = @funcionarioId";

            // The value-object filter is an inner join placed right after FROM, keeping only
            // orders linked to the requested ObjetoValorId.
            if (filtro.ObjetoValorId.HasValue)
                join = " Inner Join \"OrdemServicoObjetoValor\" AS OV On OS.\"Id\" = OV.\"OrdemServicoId\" And OV.\"ObjetoValorId\" = @objetoValorId ";

            // DataFaturamento comes from the efetivação launch through left joins and is null for
            // sales not yet effected; TemReceitaOptica is the text 'true' or 'false' depending on
            // whether an optical prescription row exists for the sale.
            var sql =
                $"SELECT OS.\"Id\" AS OrdemServicoId, V.\"Id\" AS VendaId, L.\"DataLancamento\", " +
                $"LE.\"DataLancamento\" AS DataFaturamento, OS.\"DataEntrega\" AS DataLimite, " +
                $"V.\"ClienteId\", PC.\"Nome\" AS NomeCliente, PF.\"Nome\" As NomeFuncionario, UES.\"Descricao\" AS UltimoEventoStatus, " +
                $"UE.\"Observacao\" AS UltimoEventoObservacao, UE.\"PrevisaoConclusao\", UES.\"CorStatus\", V.\"TotalLiquido\", CASE WHEN VR.\"VendaId\" Is NULL THEN 'false' ELSE 'true' end AS TemReceitaOptica " +
            $"FROM \"OrdemServico\" AS OS {join} " +
            "Inner Join \"Venda\" AS V On OS.\"VendaId\" = V.\"Id\" " +
                $"Inner Join \"Lancamento\" AS L On V.\"LancamentoId\" = L.\"Id\" " +
                $"Inner Join \"Cliente\" AS C On V.\"ClienteId\" = C.\"Id\" " +
                $"Inner Join \"Pessoa\" AS PC On C.\"PessoaId\" = PC.\"Id\" " +
                $"Inner Join \"Funcionario\" AS F On V.\"FuncionarioId\" = F.\"Id\" " +
                $"Inner Join \"Pessoa\" AS PF On F.\"PessoaId\" = PF.\"Id\" " +
                $"Left Join \"VendaReceitaOptica\" AS VR On V.\"Id\" = VR.\"VendaId\" " +
                $"Left Join \"OrdemServicoEvento\" AS UE On OS.\"UltimoEventoId\" = UE.\"Id\" " +
                $"Left Join \"OrdemServicoStatus\" AS UES ON UE.\"OrdemServicoStatusId\" = UES.\"Id\" " +
                $"LEFT JOIN \"VendaEfetivacao\" AS VE On V.\"Id\" = VE.\"VendaId\" " +
                $"LEFT JOIN \"Lancamento\" AS LE On VE.\"LancamentoId\" = LE.\"Id\" " +
                $"{where} " +
                "Order By L.\"DataLancamento\"";

            return _context.Connection().Query<OrdemServicoConsultaCommand>(sql,
                new { status = filtro.Status, dataInicial = filtro.DataInicial, dataFinal = filtro.DataFinal, ordemServicoStatusId = filtro.OrdemServicoStatusId, clienteId = filtro.ClienteId, funcionarioId = filtro.FuncionarioId, objetoValorId = filtro.ObjetoValorId }
                ).ToList();
        }

        public void Eliminar(Domain.ControleOrdemServico.Entities.OrdemServico os)
        {
            _context.OrdemServicos.Remove(os);
        }

        public void EliminarEvento(OrdemServicoEvento evento)
        {
            _context.OrdemServicosEventos.Remove(evento);
        }

        public void EliminarOrdemServicoObjetoValor(OrdemServicoObjetoValor objeto)
        {
            _context.OrdemServicosObjetosValores.Remove(objeto);
        }

        public void Inserir(Domain.ControleOrdemServico.Entities.OrdemServico os)
        {
            _context.OrdemServicos.Add(os);
        }

        public void InserirOrcamentoEvento(OrdemServicoEvento evento)
        {
            _context.OrdemServicosEventos.Add(evento);
        }

        public void InserirOrdemServicoObjetoValor(OrdemServicoObjetoValor objetoValor)
        {
            _context.OrdemServicosObjetosValores.Add(objetoValor);
        }

        /// <summary>
        /// Returns the order's events untracked, with Lancamento and status loaded, sorted by
        /// launch date so the first is the oldest.
        /// </summary>
        public IEnumerable<OrdemServicoEvento> RecuperarEventosPorOrdemServicoId(
            System.Guid ordemServicoId)
        {
            return _context.OrdemServicosEventos
                .AsNoTracking()
                .Where(x => x.OrdemServicoId == ordemServicoId)
                .Include(x => x.Lancamento)
                .Include(x => x.OrdemServicoStatus)
                .OrderBy(x => x.Lancamento.DataLancamento)
                .ToList();
        }

        public List<OrdemServicoObjetoValor> RecuperarOrdemServicoObjetoValorPorOrdemServicoId(System.Guid ordemServicoId)
        {
            return
                _context.OrdemServicosObjetosValores
                .AsNoTracking()
                .Where(x => x.OrdemServicoId == ordemServicoId)
                .ToList();
        }

        /// <summary>
        /// Loads the order with its ObjetosValores collection; returns null when the id is not
        /// found.
        /// </summary>
        public Domain.ControleOrdemServico.Entities.OrdemServico RecuperarPorId(System.Guid id)
        {
            return _context.OrdemServicos.AsNoTracking()
                   .Include(x => x.ObjetosValores)
                   .Where(x => x.Id == id)
                   .FirstOrDefault();
        }


    }
}
