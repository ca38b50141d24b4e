/*
 * Tracks the per-company Imendes status and send batches, and lists the company's products still
 * awaiting a send. Status changes and send inserts are only staged on the shared context.
 * ObterProdutosPendentes runs raw SQL through Dapper on the context's connection and returns
 * results at once.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.GestorTributario.Commands;
using DRAMEREL.Domain.GestorTributario.Entities;
using DRAMEREL.Domain.GestorTributario.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.GestorTributario
{
    public class ImendesRepository : IImendesRepository
    {
        private DRAMERELContext _context;

        public ImendesRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void AtualizarStatus(ImendesStatus status)
        {
            // Attaches the status as Modified, so a row read untracked through Status can still be
            // updated.
            _context.Entry(status).State = EntityState.Modified;
        }

        public void InserirEnvio(ImendesEnvio envio)
        {
            _context.ImendesEnvios.Add(envio);
        }

        public void InserirStatus(ImendesStatus status)
        {
            _context.ImendesStatus.Add(status);
        }

        public List<ImendesProdutoViewCommand> ObterProdutosPendentes(byte empresaId)
        {
            // A product is pending when it has stock for the company and no
            // ImendesEnvioProdutoRetorno row exists for it under that company's sends; the left
            // join then leaves IP.ProdutoId null. A send counts only if a return row exists, so a
            // product sent without a return stays pending. Company scoping of sends goes through
            // Lancamento.EmpresaId. Rows whose Ncm is null or '99999999' fail the <> test and are
            // left out.
            var sql = "Select P.\"Id\" As ProdutoId, P.\"NomeProduto\", P.\"CodigoBarra\", P.\"Ncm\", P.\"Cest\", PE.\"Tributo\", PE.\"AliquotaIcms\", PE.\"ReducaoIcms\", P.\"PisCofinsCstVenda\", P.\"PisCofinsCstCompra\", P.\"PisCofinsNaturezaReceita\", PE.\"PrecoVendaVista\" AS PrecoVenda From \"Produto\" AS P Inner Join \"ProdutosEstoques\" AS PE On P.\"Id\" = PE.\"ProdutoId\" Left Join (Select Distinct IEP.\"ProdutoId\" From \"ImendesEnvio\" AS I Inner Join \"Lancamento\" AS L On I.\"LancamentoId\" = L.\"Id\" Inner Join \"ImendesEnvioProduto\" AS IEP On I.\"Id\" = IEP.\"ImendesEnvioId\" Inner Join \"ImendesEnvioProdutoRetorno\" AS IEPR On IEP.\"Id\" = IEPR.\"ImendesEnvioProdutoId\" Where L.\"EmpresaId\" = @empresaId) AS IP On P.\"Id\" = IP.\"ProdutoId\" Where IP.\"ProdutoId\" is null And PE.\"EmpresaId\" = @empresaId And P.\"Ncm\" <> '99999999'";
            // Column aliases such as ProdutoId and PrecoVenda map onto ImendesProdutoViewCommand
            // properties by name.
            var retorno = _context.Connection().Query<ImendesProdutoViewCommand>(sql, new { empresaId }).ToList();

            return retorno;
        }

        public ImendesStatus Status(byte empresaId)
        {
            // Returns the company's first status row untracked, or null when none exists.
            return _context.ImendesStatus.AsNoTracking().Where(x => x.EmpresaId == empresaId).FirstOrDefault();
        }
    }
}
