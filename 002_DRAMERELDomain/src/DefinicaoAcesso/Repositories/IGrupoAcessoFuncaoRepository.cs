/*
 * Declares links between an access group and a Funcao, inserted, deleted and found by both ids
 * together, plus a check of a user against a function.
 */
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using System;

namespace DRAMEREL.Domain.DefinicaoAcesso.Repositories;

public interface IGrupoAcessoFuncaoRepository
{
    void Inserir(GrupoAcessoFuncao grupoAcessoFuncao);
    void Eliminar(GrupoAcessoFuncao grupoAcessoFuncao);
    GrupoAcessoFuncao RecuperarPorId(Guid grupoAcessoId, Guid funcaoId);
    bool UsuarioTemPermissaoParaFuncao(Guid usuarioId, Guid funcaoId);
}
