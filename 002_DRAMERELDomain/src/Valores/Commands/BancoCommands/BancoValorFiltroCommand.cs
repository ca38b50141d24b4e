/*
 * Filter for listing a bank account's values. An optional ContaGrupoId narrows the results, and
 * two date periods apply, one for due dates and one for launch dates.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Valores.Commands.BancoCommands
{
    public class BancoValorFiltroCommand
    {
        public BancoValorFiltroCommand(Guid bancoContaId, Guid? contaGrupoId, PeriodoDatasCommand vencimento, PeriodoDatasCommand lancamento)
        {
            BancoContaId = bancoContaId;
            ContaGrupoId = contaGrupoId;
            Vencimento = vencimento;
            Lancamento = lancamento;
        }

        public Guid BancoContaId { get; private set; }
        /// <summary>
        /// Nullable, so a filter can leave the account group unset.
        /// </summary>
        public Guid? ContaGrupoId { get; private set; }
        public PeriodoDatasCommand Vencimento { get; private set; }
        public PeriodoDatasCommand Lancamento { get; private set; }
    }
}
