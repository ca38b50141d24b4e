/*
 * Declares recording of Imendes sends and of a per-company ImendesStatus, which has separate
 * insert and update calls. Also lists pending products for a company.
 */
using System.Collections.Generic;
using DRAMEREL.Domain.GestorTributario.Commands;
using DRAMEREL.Domain.GestorTributario.Entities;

namespace DRAMEREL.Domain.GestorTributario.Repositories;

public interface IImendesRepository
{
    void InserirEnvio(ImendesEnvio envio);
    void InserirStatus(ImendesStatus status);
    void AtualizarStatus(ImendesStatus status);
    ImendesStatus Status(byte empresaId);
    List<ImendesProdutoViewCommand> ObterProdutosPendentes(byte empresaId);
}
