/*
 * Declares storage of a sale's delivery, fetched as a single VendaEntrega per sale id, and fetches
 * a client's last delivery address.
 */
using DRAMEREL.Domain.Pedido.Entities;
using System;

namespace DRAMEREL.Domain.Pedido.Repositories;

public interface IEntregaRepository
{
    void Inserir(VendaEntrega entrega);
    void Atualizar(VendaEntrega entrega);
    VendaEntrega RecuperarPorVendaId(Guid vendaId);
    VendaEntrega UltimoEnderecoEntregaClienteId(Guid clienteId);
    void Eliminar(VendaEntrega entrega);
}
