/*
 * Manages IBPTax tax tables per state (UF) and looks up the tax row for a product's NCM code,
 * falling back to ever shorter code prefixes.
 */
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;

namespace DRAMEREL.Infrastructure.Repositories.ControleFiscal;

public class IbpTaxRepository : IIbpTaxRepository
{
    DRAMERELContext _context;
    public IbpTaxRepository(DRAMERELContext context) => _context = context;
    public void InserirIBPTax(IBPTax ibpTax)
    {
        _context.IBPTax.Add(ibpTax);
    }

    public void EliminarIBPTax(string uf)
    {
        // The rows are loaded untracked, and each Remove attaches it as deleted, so the rows are
        // removed only when the context saves.
        _context.IBPTax.Where(x => x.Uf == uf).AsNoTracking().ToList().ForEach(x => _context.IBPTax.Remove(x));
    }

    public IBPTax ObterVersaoIBPTax(string uf)
    {
        return _context.IBPTax.Where(x => x.Uf == uf).AsNoTracking().FirstOrDefault();
    }

    public IBPTaxNcm RecuperarImpostosNCM(string uf, string ncm)
    {
        // An empty code becomes "0" so that the loop runs at least one search.
        if (ncm == "")
        {
            ncm = "0";
        }

        IBPTaxNcm _ibptaxncm = null;
        do
        {
            _ibptaxncm = _context.IBPTaxNCMs.Include(x => x.IBPTax).Where(x => x.IBPTax.Uf == uf && x.NCM.StartsWith(ncm)).FirstOrDefault();
            if (_ibptaxncm != null)
            {
                return _ibptaxncm;
            }
            else
            {
                // Drops two characters per round. For example, "22030000" tries "220300", then
                // "2203", then "22", and stops once the code becomes "".
                ncm = ncm.Length > 2 ? ncm.Substring(0, ncm.Length - 2) : "";
            }

        } while (ncm != "");

        return null;
    }
}
