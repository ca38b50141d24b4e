/*
 * Declares insertion, removal and lookup of links between an access group and a user, keyed by
 * both ids together.
 */
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using System;

namespace DRAMEREL.Domain.DefinicaoAcesso.Repositories;

public interface IGrupoAcessoUsuarioRepository
{
    void Inserir(GrupoAcessoUsuario grupoAcessoUsuario);
    void Eliminar(GrupoAcessoUsuario grupoAcessoUsuario);
    GrupoAcessoUsuario RecuperarPorId(Guid grupoAcessoId, Guid usuarioId);
}
