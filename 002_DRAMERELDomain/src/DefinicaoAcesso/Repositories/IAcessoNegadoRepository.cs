/*
 * Declares storage of AcessoNegado records and their AcessoNegadoPermissao entries, a lookup by
 * id, and a boolean check keyed by a Guid.
 */
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using System;

namespace DRAMEREL.Domain.DefinicaoAcesso.Repositories;

public interface IAcessoNegadoRepository
{
    void Inserir(AcessoNegado acessoNegado);
    void InserirPermissaoAcessoNegado(AcessoNegadoPermissao permissao);
    bool VerificarPermissaoAcessoNegadoPorId(Guid id);
    AcessoNegado RecuperarPorId(Guid acessoNegadoId);
}
