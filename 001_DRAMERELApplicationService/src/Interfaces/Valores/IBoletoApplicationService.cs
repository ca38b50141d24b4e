using System;
using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Valores;

namespace DRAMEREL.ApplicationService.Interfaces.Valores;

/// <summary>
/// Declares boleto insertion, lookups by payer document or by either Guid key, and file generation
/// for one bank account.
/// </summary>
public interface IBoletoApplicationService
{
    void Incluir(BoletoViewModel boleto);
    List<BoletoViewModel> ObterBoletosPendentesPorCpfCnpjPagador(string documento);
    BoletoViewModel ObterBoletoPorFinanceiroValorId(Guid fincanceiroValorId);
    BoletoViewModel ObterBoletoPorFinanceiroValorBoletoId(Guid fincanceiroValorBoletoId);
    /// <summary>
    /// Returns the generated file content as a string for a given bank account Guid.
    /// </summary>
    string GerarArquivoEnvioPorBancoContaId(Guid bancoContaId);
}
