/*
 * Stages changes to sale plans and to their installments (Parcelas) as separate entities on the
 * shared context, and reads plans untracked with their installments loaded. Nothing here saves, so
 * callers must save the context for any insert, update or delete to persist.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Pedido;

public class PlanoVendaRepository : IPlanoVendaRepository
{
    private DRAMERELContext _context;
    public PlanoVendaRepository(DRAMERELContext context)
    {
        _context = context;
    }

    public void Atualizar(PlanoVenda planoVenda)
    {
        // Marking the plan Modified flags only its own properties for update; changed installments
        // are staged through AtualizarParcela.
        _context.Entry(planoVenda).State = EntityState.Modified;
    }

    public void AtualizarParcela(PlanoVendaParcela planoVendaParcela)
    {
        _context.Entry(planoVendaParcela).State = EntityState.Modified;
    }

    public void Eliminar(PlanoVenda planoVenda)
    {
        _context.PlanosDeVendas.Remove(planoVenda);
    }

    public void EliminarParcela(PlanoVendaParcela planoVendaParcela)
    {
        _context.PlanosDeVendasParcelas.Remove(planoVendaParcela);
    }

    public void Inserir(PlanoVenda planoVenda)
    {
        _context.PlanosDeVendas.Add(planoVenda);
    }

    public void InserirParcela(PlanoVendaParcela planoVendaParcela)
    {
        _context.PlanosDeVendasParcelas.Add(planoVendaParcela);
    }

    public List<PlanoVenda> RecuperarDescricao(string descricao)
    {
        // Prefix match via SQL LIKE: descricao "Cart" matches "Cartão 3x" but not "Meu Cart"; an
        // empty descricao matches every plan.
        var planosVendas = _context.PlanosDeVendas
            .AsNoTracking()
            .Include(x => x.Parcelas)
            .Where(x => EF.Functions.Like(x.Descricao, descricao + "%"))
            .ToList();

        return planosVendas;
    }

    public List<PlanoVenda> RecuperarPorEspecieValor(EEspecieValor especieValor)
    {
        // Returns every plan with the given EEspecieValor, or an empty list when none match.
        var planosVendas = _context.PlanosDeVendas
            .AsNoTracking()
            .Include(x => x.Parcelas)
            .Where(x => x.EspecieValor == especieValor)
            .ToList();

        return planosVendas;
    }

    public PlanoVenda? RecuperarPorId(Guid id)
    {
        // FirstOrDefault yields null for an unknown id; the plan and its Parcelas are untracked,
        // so edits go back through the Atualizar methods.
        var planoVenda = _context.PlanosDeVendas
            .AsNoTracking()
            .Include(x => x.Parcelas)
            .Where(x => x.Id == id)
            .FirstOrDefault();

        return planoVenda;
    }
}
