/*
 * Declares Lancamento persistence; two overloads let deletion take either the Guid id or the
 * loaded entity.
 */
using DRAMEREL.Domain.Global.Entities;
using System;

namespace DRAMEREL.Domain.Global.Repositories;

public interface ILancamentoRepository
{
    void Inserir(Lancamento lancamento);
    void Eliminar(Guid id);
    void Eliminar(Lancamento lancamento);
    Lancamento RecuperarPorId(Guid id);
    void Atualizar(Lancamento lancamento);
}
