/*
 * Declares storage of VendaDralenix records, an existence check by id, and the nullable date of
 * the last one registered.
 */
using DRAMEREL.Domain.Pedido.Entities;
using System;

namespace DRAMEREL.Domain.Pedido.Repositories;

public interface IVendaDralenixRepository
{
    void Inserir(VendaDralenix vendaDralenix);
    VendaDralenix RecuperarPorId(Guid id);
    bool ChecarExistenciaPorId(Guid id);
    DateTime? DataUltimaVendaRegistrada();
}
