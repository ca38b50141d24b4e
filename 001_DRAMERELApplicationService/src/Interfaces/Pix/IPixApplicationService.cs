/*
 * Declares an asynchronous contract that creates a transaction for a company and amount, then
 * polls its status by the Guid it returned.
 */
using System;
using System.Threading.Tasks;
using DRAMEREL.ApplicationService.Handlers.PixMatera;

namespace DRAMEREL.ApplicationService.Interfaces.Pix;

public interface IPixApplicationService
{
    Task<PixTransacaoResponseViewModel> Transacao(byte empresaId, decimal valor, string observacao);
    Task<QrStatusResponseViewModel> Status(byte empresaId, Guid id);
}
