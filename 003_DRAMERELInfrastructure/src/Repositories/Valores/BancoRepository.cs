/*
 * Reads bank-value records for a bank account and marks them for update, and builds a statement of
 * them. Extrato starts from the records of one account and eagerly loads each record's value, that
 * value's financial entry and the entry's launch. It then narrows the query by whichever filters
 * are set and sorts the result by launch date. RecuperarPorId returns an untracked copy, and
 * Atualizar only marks an entity as modified, so nothing is written until the shared context
 * saves.
 */
using Microsoft.EntityFrameworkCore;
using Npgsql;
using DRAMEREL.Domain.Valores.Commands.BancoCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Valores;

public class BancoRepository : IBancoRepository
{
    DRAMERELContext _context;
    public BancoRepository(DRAMERELContext context)
    {
        _context = context;
    }


    public void Atualizar(FinanceiroValorBanco valorBanco)
    {
        // Setting the state to Modified attaches the entity if it is detached and flags all of its
        // scalar properties for update, but not its related entities.
        _context.Entry(valorBanco).State = EntityState.Modified;
    }

    public FinanceiroValorBanco RecuperarPorId(Guid id)
    {
        return _context.FinanceiroValorBancos.AsNoTracking().FirstOrDefault(x => x.Id == id);
    }

    public IEnumerable<FinanceiroValorBanco> Extrato(BancoValorFiltroCommand filtro)
    {
        IQueryable<FinanceiroValorBanco> query = _context.FinanceiroValorBancos
                                                            .Include(x => x.FinanceiroValor)
                                                            .ThenInclude(x => x.Financeiro)
                                                            .ThenInclude(x => x.Lancamento)
                                                            .Where(x => x.ContaBancoId == filtro.BancoContaId);


        // Each optional filter adds its own Where, so the filters that are set combine with AND
        // and a null one adds nothing. A null Lancamento or Vencimento range is skipped by the
        // null-conditional check.
        if (filtro.ContaGrupoId != null)
        {
            query = query.Where(x => x.FinanceiroValor.ContaGrupoId == filtro.ContaGrupoId);
        }

        if (filtro.Lancamento?.DataInicial != null)
            query = query.Where(x => x.FinanceiroValor.Financeiro.Lancamento.DataLancamento >= filtro.Lancamento.DataInicial);
        if (filtro.Lancamento?.DataFinal != null)
            query = query.Where(x => x.FinanceiroValor.Financeiro.Lancamento.DataLancamento <= filtro.Lancamento.DataFinal);

        if (filtro.Vencimento?.DataInicial != null)
            query = query.Where(x => x.FinanceiroValor.DataVencimento >= filtro.Vencimento.DataInicial);
        if (filtro.Vencimento?.DataFinal != null)
            query = query.Where(x => x.FinanceiroValor.DataVencimento <= filtro.Vencimento.DataFinal); ;


        return query.OrderBy(x => x.FinanceiroValor.Financeiro.Lancamento.DataLancamento).ToList();
    }
}
