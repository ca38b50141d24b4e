/*
 * Manages marketplace accounts through the Entity Framework context and runs a raw SQL report of
 * marketplace sales. Account writes only stage tracking changes, and account reads are untracked.
 * Consultar assembles its SQL from fixed fragments chosen by which filter fields are set. Every
 * value travels as a Dapper parameter, and each row maps onto VendaMarketPlaceConsultaCommand by
 * column alias.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceConsultaCommand;
using DRAMEREL.Domain.ControleMarketPlace.Entities;
using DRAMEREL.Domain.ControleMarketPlace.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.ControleMarketPlace
{
    public class MarketPlaceRepository : IMarketPlaceRepository
    {
        private DRAMERELContext _context;
        public MarketPlaceRepository(DRAMERELContext context)
        {
            _context = context;
        }

        #region Metodos
        public void Atualizar(MarketPlace marketPlace) => _context.Entry(marketPlace).State = EntityState.Modified;
        public IEnumerable<VendaMarketPlaceConsultaCommand> Consultar(VendaMarketPlaceConsultaFiltroCommand filtro)
        {
            string parametroMarketPlaceId = "";
            string parametroClienteId = "";
            string parametroFuncionarioId = "";

            string queryString = "";

            if (filtro.ClienteId != null)
            {
                parametroClienteId = " And V.\"ClienteId\" = @clienteId";
            }

            if (filtro.FuncionarioId != null)
            {
                parametroFuncionarioId = " And V.\"FuncionarioId\" = @funcionarioId";
            }

            if (filtro.MarketPlaceId != null)
            {
                parametroMarketPlaceId = " And VM.\"MarketPlaceId\" = @marketPlaceId";
            }

            if (filtro.DataFinal != null)
            {
                // A non-null DataFinal adds a posting-date range with DataInicial as the lower
                // bound. The clause goes onto the marketplace fragment, which is concatenated
                // first, so it follows the status test whether or not a marketplace id was given.
                parametroMarketPlaceId += " And L.\"DataLancamento\" Between @dataInicial And @dataFinal";
            }

            // Inner joins drop sales that lack a client, person, posting or marketplace link. The
            // left join keeps sales without an observation, with Observacao null, but a sale with
            // several observations appears once per observation. Rows come back ordered by posting
            // date.
            queryString = "SELECT V.\"Id\" AS VendaId, L.\"DataLancamento\", M.\"Marketplace\", M.\"NomeConta\", VM.\"Status\", VM.\"NumeroNota\", V.\"ClienteId\", P.\"Nome\" AS NomeCliente, V.\"TotalLiquido\", VM.\"TotalTaxa\", VM.\"TotalComissao\", VO.\"Observacao\" " +
                "FROM \"Venda\" AS V " +
                "Inner Join \"Cliente\" AS C On V.\"ClienteId\" = C.\"Id\" " +
                "Inner Join \"Pessoa\" AS P On C.\"PessoaId\" = P.\"Id\" " +
                "Inner Join \"Lancamento\" AS L On V.\"LancamentoId\" = L.\"Id\" " +
                "Inner Join \"VendaMarketPlace\" AS VM On V.\"Id\" = VM.\"VendaId\" " +
                "Inner Join \"MarketPlace\" AS M On VM.\"MarketPlaceId\" = M.\"Id\" " +
                "Left Join \"VendaObservacao\" AS VO On V.\"Id\" = VO.\"VendaId\" " +
                "Where VM.\"Status\" = @status" + parametroMarketPlaceId + parametroClienteId + parametroFuncionarioId + " Order By L.\"DataLancamento\"";

            // All six values are always passed, even when their clause was left out of the SQL.
            return _context.Connection().Query<VendaMarketPlaceConsultaCommand>(queryString, new
            {
                dataInicial = filtro.DataInicial,
                dataFinal = filtro.DataFinal,
                status = filtro.Status,
                clienteId = filtro.ClienteId,
                funcionarioId = filtro.FuncionarioId,
                marketPlaceId = filtro.MarketPlaceId,
            }).ToList();
        }
        public void Eliminar(MarketPlace marketPlace) => _context.MarketPlaces.Remove(marketPlace);
        public void Inserir(MarketPlace marketPlace) => _context.MarketPlaces.Add(marketPlace);
        /// <summary>
        /// Prefix match on NomeConta: a nome of "Loja" becomes the pattern "Loja%".
        /// </summary>
        public IEnumerable<MarketPlace> ProcurarPorNome(string nome) => _context.MarketPlaces.AsNoTracking().Where(x => EF.Functions.Like(x.NomeConta, nome + "%")).ToList();
        public MarketPlace RecuperarPorId(Guid id) => _context.MarketPlaces.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        #endregion
    }
}
