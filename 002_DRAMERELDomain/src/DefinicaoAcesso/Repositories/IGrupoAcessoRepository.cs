/*
 * Declares maintenance of GrupoAcesso records, lists them per company through a byte empresaId,
 * and resolves the group id for a given user within a company.
 */
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.DefinicaoAcesso.Repositories;

public interface IGrupoAcessoRepository
{
    void Inserir(GrupoAcesso grupoAcesso);
    void Atualizar(GrupoAcesso grupoAcesso);
    void Eliminar(GrupoAcesso grupoAcesso);
    GrupoAcesso RecuperarPorId(Guid id);
    IEnumerable<GrupoAcesso> RecuperarPorEmpresaId(byte empresaId);
    Guid ObterGrupoAcessoIdPorUsuarioIdEmpresaId(Guid usuarioId, byte empresaId);
}
