/*
 * Stores and reads consignment records ("Condicional"), their items and each client's per-product
 * balance ("CondicionalSaldo"), all through one shared DRAMERELContext. Insert, remove and update
 * calls only stage changes in that context, and nothing reaches the database until the context
 * saves. The reads use AsNoTracking, so the entities they return are detached. That is why
 * updating a balance goes through AtualizarConsignacaoSaldo, which re-attaches it. One existence
 * check bypasses the EF model and runs raw SQL through Dapper on the context's connection.
 */
using DRAMEREL.Domain.ControleCondicional.Entities;
using DRAMEREL.Domain.ControleCondicional.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Dapper;
using System.Data;
using Microsoft.EntityFrameworkCore;

namespace DRAMEREL.Infrastructure.Repositories.ControleCondicional;

public class CondicionalRepository : ICondicionalRepository
{
    DRAMERELContext _context;
    public CondicionalRepository(DRAMERELContext context) => _context = context;
    public void AtualizarConsignacaoSaldo(CondicionalSaldo saldo)
    {
        // Setting the state to Modified attaches an untracked entity, such as one from the
        // AsNoTracking reads below, and marks every property as changed.
        _context.Entry(saldo).State = EntityState.Modified;
    }

    public bool ChecarSeExisteCondicionalMaisRecente(Guid clienteId, DateTime dataLancamento)
    {
        // The comparison is strictly later, so a consignment with exactly the same launch
        // timestamp does not count. The quoted identifiers must match the stored table and column
        // names exactly. Dapper binds @clienteId and @dataLancamento from the anonymous object's
        // property names.
        var contSql = "Select Count(*) From \"Condicional\" AS C Inner Join \"Lancamento\" AS L On C.\"LancamentoId\" = L.\"Id\" Where C.\"ClienteId\" = @clienteId And L.\"DataLancamento\" > @dataLancamento";
        // Count always yields one row, and FirstOrDefault falls back to 0 if none comes back.
        return _context.Connection().Query<int>(contSql, new { clienteId, dataLancamento }).FirstOrDefault() > 0;
    }

    public void Eliminar(Condicional condicional)
    {
        // Remove also accepts a detached entity, such as one from RecuperarCondicionalPorId, by
        // attaching it and marking it for deletion.
        _context.Condicionais.Remove(condicional);
    }

    public void EliminarConsignacaoSaldo(CondicionalSaldo saldo)
    {
        _context.CondicionaisSaldos.Remove(saldo);
    }

    public List<Condicional> HistoricoCondicionalPorClienteId(Guid clienteId, byte empresaId)
    {
        // The company filter goes through the linked Lancamento, and results are ordered oldest
        // launch first.
        return _context.Condicionais.AsNoTracking()
                .Include(x => x.Lancamento)
                .Include(x => x.Funcionario)
                    .ThenInclude(x => x.Pessoa)
                .Where(x => x.ClienteId == clienteId && x.Lancamento.EmpresaId == empresaId)
                .OrderBy(x => x.Lancamento.DataLancamento)
                .ToList();
    }

    public void Inserir(Condicional condicional)
    {
        _context.Condicionais.Add(condicional);
    }

    public void InserirSaldo(CondicionalSaldo condicionalSaldo)
    {
        _context.CondicionaisSaldos.Add(condicionalSaldo);
    }

    public Condicional RecuperarCondicionalPorId(Guid id)
    {
        // Returns null when the id is not found.
        return _context.Condicionais.AsNoTracking()
                .Include(x => x.Itens)
                .Include(x => x.Lancamento)
                .Where(x => x.Id == id)
                .FirstOrDefault();
    }

    public List<CondicionalItem> RecuperarProdutosOperacaoPorCondicionalId(Guid condicionalId)
    {
        return _context.CondicionaisItens.AsNoTracking()
                .Include(x => x.Produto)
                    .ThenInclude(x => x.ProdutoTabelaPrecos)
                .Where(x => x.CondicionalId == condicionalId)
                .OrderBy(x => x.Produto.NomeProduto)
                .ToList();
    }

    public List<CondicionalSaldo> RecuperarSaldoPorClienteId(Guid clienteId, byte empresaId)
    {
        return _context.CondicionaisSaldos.AsNoTracking()
                    .Include(x => x.Produto)
                       .ThenInclude(x => x.ProdutoTabelaPrecos)
                    .Where(x => x.ClienteId == clienteId && x.EmpresaId == empresaId)
                    .OrderBy(x => x.Produto.NomeProduto)
                    .ToList();
    }

    public CondicionalSaldo RecuperarSaldoProdutoPorClienteId(Guid clienteId, byte empresaId, Guid produtoId)
    {
        // Returns null when the client has no balance for that product in that company.
        return _context.CondicionaisSaldos.AsNoTracking()
                    .Include(x => x.Produto)
                       .ThenInclude(x => x.ProdutoTabelaPrecos)
                    .Where(x => x.ClienteId == clienteId && x.EmpresaId == empresaId && x.ProdutoId == produtoId)
                    .FirstOrDefault();
    }
}
