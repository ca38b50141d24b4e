/*
 * Tests the access-definition service against the shared database fixture, covering groups that
 * grant catalogue functions to users and the denied-access log that only a permitted user can
 * release. Each test makes its own user with NovoUsuario and, where needed, its own group with
 * NovoGrupoAcesso, so names never clash with data from other tests. Writes go through
 * _fixture.Executar, and its notifications are either required to be empty with SemNotificacoes or
 * searched for one expected message. Reads go through _fixture.Consultar. Function positions are
 * indexes into the list that NovoGrupo returns, and the tests use indexes up to 5, so that list
 * needs at least six entries.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.DefinicaoAcesso;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.DefinicaoAcesso;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Operacoes
{
    /// <summary>
    /// Access groups with their users and functions, and the log of denied access with its release.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class DefinicaoAcessoTests
    {
        /// <summary>
        /// Every user created here gets this password. The release test logs in with it to get past
        /// the credential check, and uses "errada" to trigger the invalid-credentials notification.
        /// </summary>
        private const string Senha = "segredo1";
        private readonly BancoFixture _fixture;

        /// <summary>
        /// xUnit passes in the fixture instance that is shared by the classes in the
        /// BancoCollection.Nome collection.
        /// </summary>
        public DefinicaoAcessoTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        private UsuarioViewModel NovoUsuario(ETipoUsuario tipo)
        {
            // Each user is tied to a newly created employee, and gets a login built from a unique
            // name with its spaces removed.
            var usuario = new UsuarioViewModel { FuncionarioId = Dados.NovoFuncionario(_fixture), TipoUsuario = tipo, Login = Documentos.NomeUnico("USUARIO").Replace(" ", ""), Senha = Senha };
            _fixture.Executar<IUsuarioApplicationService>(s => s.Inserir(usuario)).SemNotificacoes();
            // The caller gets back the same instance that was inserted, with the plain password
            // still in Senha, so tests can log in as this user later.
            return usuario;
        }

        /// <summary>
        /// A new group of the user with the functions of the given positions in the catalogue.
        /// </summary>
        private GrupoAcessoViewModel NovoGrupoAcesso(Guid usuarioId, params int[] posicoes)
        {
            // NovoGrupo returns a blank group whose Funcoes list holds the catalogue entries.
            // Functions are chosen by setting Selecao on entries picked by position.
            var grupo = _fixture.Consultar<IDefinicaoAcessoApplicationService, GrupoAcessoViewModel>(s => s.NovoGrupo());
            grupo.NomeGrupo = Documentos.NomeUnico("GRUPO ACESSO");
            posicoes.ToList().ForEach(x => grupo.Funcoes[x].Selecao = true);
            grupo.Usuarios.Add(new GrupoAcessoUsuarioViewModel { UsuarioId = usuarioId });
            _fixture.Executar<IDefinicaoAcessoApplicationService>(s => s.Inserir(grupo)).SemNotificacoes();
            // The stored group's id is found again in ObterListaGrupos by its unique name. Single
            // throws if no group, or more than one, has that name.
            var id = _fixture.Consultar<IDefinicaoAcessoApplicationService, List<GrupoAcessoSelecaoViewModel>>(s => s.ObterListaGrupos()).Single(x => x.NomeGrupo == grupo.NomeGrupo).Id;
            // The helper returns the group as read back, so callers assert on what was stored
            // rather than on the object they filled in.
            return _fixture.Consultar<IDefinicaoAcessoApplicationService, GrupoAcessoViewModel>(s => s.ObterGrupoAcessoPorId(id));
        }

        [Fact]
        public void Grupo_gravado_da_as_funcoes_escolhidas_ao_usuario_e_a_alteracao_troca_as_funcoes()
        {
            var usuario = NovoUsuario(ETipoUsuario.Administrador);
            // Positions 1 and 2 are selected, so the stored group should have exactly two selected
            // functions and this single user.
            var grupo = NovoGrupoAcesso(usuario.Id, 1, 2);

            Assert.Equal(2, grupo.Funcoes.Count(x => x.Selecao));
            Assert.Equal(usuario.Id, Assert.Single(grupo.Usuarios).UsuarioId);
            // The permissions computed for the user must select the same function ids as the
            // group. Both sides are sorted, so their order does not matter.
            var permissoes = _fixture.Consultar<IDefinicaoAcessoApplicationService, List<GrupoAcessoFuncaoViewModel>>(s => s.RecuperarPermissaoPorUsuarioId(usuario.Id));
            Assert.Equal(grupo.Funcoes.Where(x => x.Selecao).Select(x => x.FuncaoId).OrderBy(x => x), permissoes.Where(x => x.Selecao).Select(x => x.FuncaoId).OrderBy(x => x));
            // Function 1 is granted and function 3 is not, so their Caminho values drive one
            // positive and one negative path-based check.
            var caminho1 = permissoes.Single(x => x.FuncaoId == grupo.Funcoes[1].FuncaoId).Caminho;
            var caminho3 = permissoes.Single(x => x.FuncaoId == grupo.Funcoes[3].FuncaoId).Caminho;
            Assert.True(_fixture.Consultar<IDefinicaoAcessoApplicationService, bool>(s => s.RecuperarPermissaoPorUsuarioIdFuncao(usuario.Id, caminho1)));
            Assert.False(_fixture.Consultar<IDefinicaoAcessoApplicationService, bool>(s => s.RecuperarPermissaoPorUsuarioIdFuncao(usuario.Id, caminho3)));

            // Clearing position 1 and setting position 3 leaves {2, 3} selected. The read-back
            // group must show that set, and the path for function 3 must now be allowed.
            grupo.Funcoes[1].Selecao = false;
            grupo.Funcoes[3].Selecao = true;
            grupo.NomeGrupo += " ALTERADO";
            _fixture.Executar<IDefinicaoAcessoApplicationService>(s => s.Atualizar(grupo)).SemNotificacoes();

            var lido = _fixture.Consultar<IDefinicaoAcessoApplicationService, GrupoAcessoViewModel>(s => s.ObterGrupoAcessoPorId(grupo.Id));
            Assert.Equal(grupo.NomeGrupo, lido.NomeGrupo);
            Assert.Equal(new[] { grupo.Funcoes[2].FuncaoId, grupo.Funcoes[3].FuncaoId }.OrderBy(x => x), lido.Funcoes.Where(x => x.Selecao).Select(x => x.FuncaoId).OrderBy(x => x));
            Assert.True(_fixture.Consultar<IDefinicaoAcessoApplicationService, bool>(s => s.RecuperarPermissaoPorUsuarioIdFuncao(usuario.Id, caminho3)));
        }

        [Fact]
        public void Grupo_desconhecido_nao_e_alterado()
        {
            // Updating an id that no group has produces a notification rather than an exception.
            var notificacoes = _fixture.Executar<IDefinicaoAcessoApplicationService>(s => s.Atualizar(new GrupoAcessoViewModel { Id = Guid.NewGuid(), NomeGrupo = "NENHUM" }));

            Assert.Contains(notificacoes, n => n.Value == "Não foi possível encontrar o grupo de definicão de acesso com o Id informado!");
        }

        [Fact]
        public void Acesso_negado_registrado_e_liberado_so_por_quem_pode()
        {
            // A collaborator user is logged as denied on function 5 of the catalogue. At first the
            // log entry is not released.
            var negado = NovoUsuario(ETipoUsuario.Colaborador);
            var funcoes = _fixture.Consultar<IDefinicaoAcessoApplicationService, GrupoAcessoViewModel>(s => s.NovoGrupo()).Funcoes;
            var log = new AcessoNegadoViewModel { Id = Guid.NewGuid(), UsuarioId = negado.Id, FuncaoId = funcoes[5].FuncaoId };
            _fixture.Executar<IDefinicaoAcessoApplicationService>(s => s.InserirLogAcessoNegado(log)).SemNotificacoes();
            Assert.False(_fixture.Consultar<IDefinicaoAcessoApplicationService, bool>(s => s.VerificarPermissaoAcessoNegadoPorId(log.Id)));

            // Empty fields, a wrong password and a collaborator without the function are refused.
            var vazia = _fixture.Executar<IDefinicaoAcessoApplicationService>(s => s.InserirPermissaoAcessoNegado(new PermissaoAcessoNegadoViewModel { AcessoNegadoId = log.Id }));
            // With login and password both missing, the result is exactly these two messages, in
            // this order.
            Assert.Equal(new[] { "Informe o usuário!", "Informe a senha!" }, vazia.Select(x => x.Value));
            Assert.Contains(_fixture.Executar<IDefinicaoAcessoApplicationService>(s => s.InserirPermissaoAcessoNegado(new PermissaoAcessoNegadoViewModel { AcessoNegadoId = log.Id, Login = negado.Login, Senha = "errada" })), n => n.Value == "Usuário ou senha inválidos!");
            Assert.Contains(_fixture.Executar<IDefinicaoAcessoApplicationService>(s => s.InserirPermissaoAcessoNegado(new PermissaoAcessoNegadoViewModel { AcessoNegadoId = log.Id, Login = negado.Login, Senha = Senha })), n => n.Value == "O usuário autenticado não tem permissão para liberar o acesso negado!");
            // None of the three refused attempts releases the log entry.
            Assert.False(_fixture.Consultar<IDefinicaoAcessoApplicationService, bool>(s => s.VerificarPermissaoAcessoNegadoPorId(log.Id)));

            // A manager-type user has no group in this test, yet their valid credentials release
            // the entry. So, as tested, the user type alone is enough to grant this right.
            var gerente = NovoUsuario(ETipoUsuario.Gerente);
            _fixture.Executar<IDefinicaoAcessoApplicationService>(s => s.InserirPermissaoAcessoNegado(new PermissaoAcessoNegadoViewModel { AcessoNegadoId = log.Id, Login = gerente.Login, Senha = Senha })).SemNotificacoes();
            Assert.True(_fixture.Consultar<IDefinicaoAcessoApplicationService, bool>(s => s.VerificarPermissaoAcessoNegadoPorId(log.Id)));
        }
    }
}
