/*
 * Bank-value contract: update and fetch a FinanceiroValorBanco by Guid, and list entries matching
 * a BancoValorFiltroCommand; no insert is declared.
 */
using DRAMEREL.Domain.Valores.Commands.BancoCommands;
using DRAMEREL.Domain.Valores.Entities;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Repositories
{
    public interface IBancoRepository
    {
        void Atualizar(FinanceiroValorBanco valorBanco);
        FinanceiroValorBanco RecuperarPorId(System.Guid id);
        IEnumerable<FinanceiroValorBanco> Extrato(BancoValorFiltroCommand filtro);
    }
}
