using DRAMEREL.Domain.ControleOrdemServico.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleOrdemServico.Repositorires;

/// <summary>
/// Storage for the identified values of an Objeto (the items a service order refers to).
/// </summary>
public interface IObjetoValorRepository
{
    void Inserir(ObjetoValor objeto);
    void Atualizar(ObjetoValor objeto);
    ObjetoValor RecuperarPorId(Guid id);
    IEnumerable<ObjetoValor> ProcurarPorIdentificacao(string identificacao);
}
