using DRAMEREL.Domain.ControleOrdemServico.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleOrdemServico.Repositorires;

/// <summary>
/// Storage for the object types that service-order items refer to through their values.
/// </summary>
public interface IObjetoRepository
{
    void Inserir(Objeto objeto);
    void Atualizar(Objeto objeto);
    Objeto RecuperarPorId(Guid id);
    IEnumerable<Objeto> ProcurarPorNome(string nome);
}
