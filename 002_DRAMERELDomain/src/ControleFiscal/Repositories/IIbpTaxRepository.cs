using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Domain.ControleFiscal.Repositories;

/// <summary>
/// Storage for the IBPT tax tables, one per state (Uf).
/// </summary>
public interface IIbpTaxRepository
{
    void InserirIBPTax(IBPTax ibpTax);
    /// <summary>
    /// Removes every table stored for the state.
    /// </summary>
    void EliminarIBPTax(string uf);
    IBPTax ObterVersaoIBPTax(string uf);
    /// <summary>
    /// The rates of the NCM code, or of its closest shorter prefix; null when none matches.
    /// </summary>
    IBPTaxNcm RecuperarImpostosNCM(string uf, string ncm);
}
