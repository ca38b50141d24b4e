/*
 * Declares persistence of sale plans and their installments, each with its own insert, update and
 * delete. Lookups go by id, by description text or by EEspecieValor kind.
 */
using DRAMEREL.Domain.Pedido.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Repositories;

public interface IPlanoVendaRepository
{
    void Inserir(PlanoVenda planoVenda);
    void Atualizar(PlanoVenda planoVenda);
    void Eliminar(PlanoVenda planoVenda);

    void InserirParcela(PlanoVendaParcela planoVendaParcela);
    void AtualizarParcela(PlanoVendaParcela planoVendaParcela);
    void EliminarParcela(PlanoVendaParcela planoVendaParcela);

    PlanoVenda RecuperarPorId(Guid id);
    List<PlanoVenda> RecuperarDescricao(string descricao);
    List<PlanoVenda> RecuperarPorEspecieValor(Valores.Enums.EEspecieValor especieValor);
}
