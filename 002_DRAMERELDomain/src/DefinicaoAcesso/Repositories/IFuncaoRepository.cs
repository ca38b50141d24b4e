/*
 * Declares maintenance of Funcao records, RecuperarTodas for the full list, and
 * UsuarioAcessoValido, which answers from a user id and a path string.
 */
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.DefinicaoAcesso.Repositories;

public interface IFuncaoRepository
{
    void Inserir(Funcao funcao);
    void Atualizar(Funcao funcao);
    void Eliminar(Funcao funcao);
    Funcao RecuperarPorId(Guid id);
    bool UsuarioAcessoValido(Guid usuarioId, string caminho);
    IEnumerable<Funcao> RecuperarTodas();
}
