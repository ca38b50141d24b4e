using DRAMEREL.Domain.Valores.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Repositories
{
    /// <summary>
    /// Slips (one row per receivable, the rows of one slip share wallet and number) and their
    /// wallets. The reads bring the receivable with its payer and the wallet with its account.
    /// </summary>
    public interface IBoletoRepository
    {
        void Incluir(FinanceiroValorBoleto boleto);
        /// <summary>
        /// Tracked, so the handler's change to its counters is saved.
        /// </summary>
        ContaBancoCarteira RecuperarCarteiraPorId(Guid id);
        /// <summary>
        /// Tracked rows of the given receivables.
        /// </summary>
        ICollection<FinanceiroValorBoleto> RecuperarPorFinanceiroValorIds(List<Guid> financeiroValorIds);
        /// <summary>
        /// Every row of the slip the receivable is in; empty when it has none.
        /// </summary>
        ICollection<FinanceiroValorBoleto> RecuperarBoletoPorFinanceiroValorId(Guid financeiroValorId);
        /// <summary>
        /// Rows whose receivable is not settled (balance not zero), of the payer with this CPF or CNPJ.
        /// </summary>
        ICollection<FinanceiroValorBoleto> RecuperarPendentesPorCpfCnpjPagador(string documento);
        /// <summary>
        /// Rows of the account's wallets not yet in a remittance file.
        /// </summary>
        ICollection<FinanceiroValorBoleto> RecuperarNaoEnviadosPorContaBancoId(Guid contaBancoId);
    }
}
