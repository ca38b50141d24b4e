/*
 * Declares the access-control contract: GrupoAcessoViewModel maintenance, permission lookups by
 * user Guid, and inserts for denied-access logs and permissions.
 */
using DRAMEREL.ApplicationService.ViewModels.DefinicaoAcesso;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.DefinicaoAcesso
{
    public interface IDefinicaoAcessoApplicationService
    {
        void InserirLogAcessoNegado(AcessoNegadoViewModel log);
        void InserirPermissaoAcessoNegado(PermissaoAcessoNegadoViewModel permissao);
        bool VerificarPermissaoAcessoNegadoPorId(Guid id);

        void Inserir(GrupoAcessoViewModel grupoAcesso);

        GrupoAcessoViewModel ObterGrupoAcessoPorId(Guid id);

        void Atualizar(GrupoAcessoViewModel grupoAcesso);

        List<GrupoAcessoSelecaoViewModel> ObterListaGrupos();

        /// <summary>
        /// Takes no input and returns a GrupoAcessoViewModel, the same type Inserir and Atualizar
        /// take.
        /// </summary>
        GrupoAcessoViewModel NovoGrupo();

        List<GrupoAcessoFuncaoViewModel> RecuperarPermissaoPorUsuarioId(Guid usuarioId);

        /// <summary>
        /// Verifica se o usuario tem permissão expecifica
        /// </summary>
        bool RecuperarPermissaoPorUsuarioIdFuncao(Guid usuarioId, string nomeFuncao);

        /// <summary>
        /// Returns a bool for a user Guid alone, with no function name, unlike
        /// RecuperarPermissaoPorUsuarioIdFuncao.
        /// </summary>
        bool UsuarioAcessoFornecedorConfidencial(Guid usuarioId);
    }
}
