/*
 * Declares only insertion, removal and lookup by id of Producao records.
 */
using DRAMEREL.Domain.Receitas.Entities;
using System;

namespace DRAMEREL.Domain.Receitas.Repositories;

public interface IProducaoRepository
{
    void Inserir(Producao producao);
    void Eliminar(Producao producao);
    Producao RecuperarPorId(Guid id);
}
