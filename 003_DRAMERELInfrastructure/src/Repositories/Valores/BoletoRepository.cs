/*
 * Adds and reads bank slips (FinanceiroValorBoleto) through the context shared in the scope.
 * Incluir only adds the slip to the context, and nothing is written until that context is saved.
 * The three lookups by receivable, payer and account go through Consulta. It loads each slip
 * untracked, together with its receivable, payer and city, and its wallet, bank account and
 * account table, ordered by NossoNumero. RecuperarPorFinanceiroValorIds instead returns tracked
 * rows with no related data loaded.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Valores;

public class BoletoRepository : IBoletoRepository
{
    DRAMERELContext _context;
    public BoletoRepository(DRAMERELContext context)
    {
        _context = context;
    }

    public void Incluir(FinanceiroValorBoleto boleto)
    {
        _context.FinanceiroValorBoletos.Add(boleto);
    }

    /// <summary>
    /// Find first checks the entities the context already tracks, then queries; an unknown id gives
    /// null.
    /// </summary>
    public ContaBancoCarteira RecuperarCarteiraPorId(Guid id)
    {
        return _context.ContaBancoCarteiras.Find(id);
    }

    public ICollection<FinanceiroValorBoleto> RecuperarPorFinanceiroValorIds(List<Guid> financeiroValorIds)
    {
        return _context.FinanceiroValorBoletos.Where(x => financeiroValorIds.Contains(x.FinanceiroValorId)).ToList();
    }

    /// <summary>
    /// Returns every slip that shares both wallet and NossoNumero with a slip of this receivable. A
    /// slip of another receivable with the same number in the same wallet therefore comes back too.
    /// </summary>
    public ICollection<FinanceiroValorBoleto> RecuperarBoletoPorFinanceiroValorId(Guid financeiroValorId)
    {
        return Consulta()
            .Where(x => _context.FinanceiroValorBoletos.Any(b => b.FinanceiroValorId == financeiroValorId && b.ContaBancoCarteiraId == x.ContaBancoCarteiraId && b.NossoNumero == x.NossoNumero))
            .ToList();
    }

    public ICollection<FinanceiroValorBoleto> RecuperarPendentesPorCpfCnpjPagador(string documento)
    {
        // Compared as digits only, like the stored document.
        var digitos = new CPFCNPJ(documento).Documento;
        // A balance other than zero, positive or negative, keeps the slip in the result.
        return Consulta()
            .Where(x => x.FinanceiroValor.Financeiro.Pessoa.CpfCnpj.Documento == digitos && x.FinanceiroValor.Saldo != 0)
            .ToList();
    }

    public ICollection<FinanceiroValorBoleto> RecuperarNaoEnviadosPorContaBancoId(Guid contaBancoId)
    {
        // Covers the slips of every wallet under the account whose Remessa is still zero.
        return Consulta()
            .Where(x => x.ContaBancoCarteira.ContaBancoId == contaBancoId && x.Remessa == 0)
            .ToList();
    }

    /// <summary>
    /// The results are untracked, so changing them does nothing until they are attached or marked
    /// as modified.
    /// </summary>
    private IQueryable<FinanceiroValorBoleto> Consulta()
    {
        return _context.FinanceiroValorBoletos.AsNoTracking()
            .Include(x => x.FinanceiroValor).ThenInclude(x => x.Financeiro).ThenInclude(x => x.Pessoa).ThenInclude(x => x.Cidade)
            .Include(x => x.ContaBancoCarteira).ThenInclude(x => x.ContaBanco).ThenInclude(x => x.ContaBancoTabela)
            .OrderBy(x => x.NossoNumero);
    }
}
