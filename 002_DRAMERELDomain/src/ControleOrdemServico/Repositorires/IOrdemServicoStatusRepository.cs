/*
 * Declares create, update, delete and lookup of OrdemServicoStatus records, by Guid id or by name;
 * the name lookup returns a sequence.
 */
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleOrdemServico.Repositorires;

public interface IOrdemServicoStatusRepository
{
    void Inserir(OrdemServicoStatus status);
    void Atualizar(OrdemServicoStatus status);
    void Eliminar(OrdemServicoStatus status);
    OrdemServicoStatus ObterPorId(Guid id);
    IEnumerable<OrdemServicoStatus> RecuperarPorNome(string nome);
}
