/*
 * Persistence contract for consignment (condicional) operations and client balances. Operations
 * are inserted, deleted, fetched by id and listed per client and company. Their items are fetched
 * by condicional id. Balances (CondicionalSaldo) are kept per client, company and product, with
 * their own insert, update and delete calls.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.ControleCondicional.Entities;

namespace DRAMEREL.Domain.ControleCondicional.Repositories
{
    public interface ICondicionalRepository
    {
        void Inserir(Condicional condicional);

        void Eliminar(Condicional condicional);

        List<CondicionalSaldo> RecuperarSaldoPorClienteId(Guid clienteId, byte empresaId);

        CondicionalSaldo RecuperarSaldoProdutoPorClienteId(Guid clienteId, byte empresaId, Guid produtoId);

        void EliminarConsignacaoSaldo(CondicionalSaldo saldo);

        void AtualizarConsignacaoSaldo(CondicionalSaldo saldo);

        void InserirSaldo(CondicionalSaldo condicionalSaldo);

        List<Condicional> HistoricoCondicionalPorClienteId(Guid clienteId, byte empresaId);

        List<CondicionalItem> RecuperarProdutosOperacaoPorCondicionalId(Guid condicionalId);

        Condicional RecuperarCondicionalPorId(Guid id);

        /// <summary>
        /// Returns whether the client has a condicional dated after the given DateTime.
        /// </summary>
        bool ChecarSeExisteCondicionalMaisRecente(Guid clienteId, DateTime dataLancamento);
    }
}
