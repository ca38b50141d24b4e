/*
 * Adds, updates and removes bank account records on the shared context, runs several untracked
 * lookups and lists the bank table entries alphabetically. The lookups by id and by cedente also
 * load the account's bank table entry and its portfolios.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Valores;

public class ContaBancoRepository:IContaBancoRepository
{
	DRAMERELContext _context;
    public ContaBancoRepository(DRAMERELContext context)
    {
        _context = context;
    }

    public void Atualizar(ContaBanco contaBanco)
	{
		// Update walks the whole object graph, so related entities reachable from the account are
		// attached as well, unlike the Modified-state approach used in the other repositories.
		_context.Update(contaBanco);
	}

    public ICollection<ContaBanco> BuscarPorCedente(string cedente)
    {
		return _context.ContaBancos.AsNoTracking()
			.Include(x=>x.ContaBancoTabela)
			.Include(x=>x.ContaBancoCarteiras)
			.Where(x=>EF.Functions.Like(x.Cedente, cedente + "%"))
			.ToList();
    }

    public void Eliminar(ContaBanco contaBanco)
	{
		_context.ContaBancos.Remove(contaBanco);
	}

	public void Incluir(ContaBanco contaBanco)
	{
		_context.ContaBancos.Add(contaBanco);		
	}

	public ICollection<ContaBancoTabela> ObterTodasContaBancoTabelas()
	{
		return _context.ContaBancoTabelas
			.AsNoTracking()
			.OrderBy(x => x.NomeBanco)
			.ToList();
	}

	public ContaBanco RecuperarPorCodigoTef(string codigoTef)
	{
		return _context.ContaBancos.AsNoTracking().FirstOrDefault(x => x.CodigoTef == codigoTef);
	}

    public ContaBanco RecuperarPorId(System.Guid id)
    {
        return _context.ContaBancos.AsNoTracking()
			.Include(x => x.ContaBancoTabela)
			.Include(x => x.ContaBancoCarteiras)
			.Where(x => x.Id == id).FirstOrDefault();
    }
}
