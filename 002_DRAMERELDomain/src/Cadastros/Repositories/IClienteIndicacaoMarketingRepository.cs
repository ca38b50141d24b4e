/*
 * Declares storage for ClienteIndicacaoMarketing records: insert, update, fetch one by Guid, and
 * search many by an indicacao string; no delete is declared.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;

public interface IClienteIndicacaoMarketingRepository
{
    void Inserir(ClienteIndicacaoMarketing indicacao);
    void Atualizar(ClienteIndicacaoMarketing indicacao);
    ClienteIndicacaoMarketing RecuperarPorId(Guid id);
    IEnumerable<ClienteIndicacaoMarketing> ProcurarPorIndicacao(string indicacao);

}
