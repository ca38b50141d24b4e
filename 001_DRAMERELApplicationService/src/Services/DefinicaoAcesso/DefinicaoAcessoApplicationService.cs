/*
 * Manages access groups: which users belong to a group and which functions it grants, scoped to
 * the company in LoginCache.Empresa. Writes are not applied here; Atualizar, Inserir and the
 * denied-access methods build or map a command and hand it to IBus. Reads go through the group,
 * function and user repositories and expand into view models in which every known function appears
 * once, flagged by Selecao when the group grants it. FuncaoSelecionada is the shared test for that
 * flag, and the permission checks branch on the user's ETipoUsuario.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.DefinicaoAcesso;
using DRAMEREL.ApplicationService.ViewModels.DefinicaoAcesso;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.DefinicaoAcesso.Commands;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Domain.DefinicaoAcesso.Repositories;

namespace DRAMEREL.ApplicationService.Services.DefinicaoAcesso
{
    public class DefinicaoAcessoApplicationService : IDefinicaoAcessoApplicationService
    {
        private readonly IGrupoAcessoRepository _grupoAcessoRepository;
        private readonly IBus _bus;
        private readonly IFuncaoRepository _funcaoRepository;
        private readonly IMapper _mapper;
        private readonly IAcessoNegadoRepository _logAcessoNegadoRepository;
        private readonly IUsuarioRepository _usuarioRepository;

        public DefinicaoAcessoApplicationService(IUsuarioRepository usuarioRepository, IGrupoAcessoRepository grupoAcessoRepository, IFuncaoRepository funcaoRepository, IBus bus, IMapper mapper, IAcessoNegadoRepository logAcessoNegadoRepository)
        {
            _grupoAcessoRepository = grupoAcessoRepository;
            _funcaoRepository = funcaoRepository;
            _bus = bus;
            _mapper = mapper;
            _logAcessoNegadoRepository = logAcessoNegadoRepository;
            _usuarioRepository = usuarioRepository;
        }

        /// <summary>
        /// Rebuilds the group's full user and function lists into an update command for the
        /// existing Id. Every user is passed, but only functions whose Selecao is true, so
        /// unchecked functions are left out of the command.
        /// </summary>
        public void Atualizar(GrupoAcessoViewModel grupoAcesso)
        {
            AtualizarDefinicaoAcessoCommand command = new(grupoAcesso.Id, grupoAcesso.NomeGrupo, LoginCache.Empresa.Id);

            grupoAcesso.Usuarios.ForEach(x => command.Usuarios.Add(x.UsuarioId));
            grupoAcesso.Funcoes.Where(x => x.Selecao).ToList().ForEach(x => command.Funcoes.Add(x.FuncaoId));

            _bus.SendCommand(command);
        }

        public void Inserir(GrupoAcessoViewModel grupoAcesso)
        {
            // Uses a fresh Guid, so any Id already on the view model is ignored; the lists are
            // filled the same way as in Atualizar.
            InserirDefinicaoAcessoCommand command = new(Guid.NewGuid(), grupoAcesso.NomeGrupo, LoginCache.Empresa.Id);

            grupoAcesso.Usuarios.ForEach(x => command.Usuarios.Add(x.UsuarioId));
            grupoAcesso.Funcoes.Where(x => x.Selecao).ToList().ForEach(x => command.Funcoes.Add(x.FuncaoId));

            _bus.SendCommand(command);
        }

        /// <summary>
        /// Returns every function from the repository, not only the group's, with Selecao marking
        /// the ones the group holds, plus the group's users with the name reached through
        /// Usuario.Funcionario.Pessoa.
        /// </summary>
        public GrupoAcessoViewModel ObterGrupoAcessoPorId(Guid id)
        {
            GrupoAcesso grupo = _grupoAcessoRepository.RecuperarPorId(id);

            GrupoAcessoViewModel retorno = new GrupoAcessoViewModel() { Id = grupo.Id, NomeGrupo = grupo.NomeGrupo };

            _funcaoRepository.RecuperarTodas().ToList().ForEach(x =>
            {
                retorno.Funcoes.Add(new GrupoAcessoFuncaoViewModel()
                {
                    FuncaoPaiId = x.FuncaoPaiId,
                    FuncaoId = x.Id,
                    Descricao = x.Descricao,
                    Selecao = FuncaoSelecionada(x.Id, grupo.GruposAcessoFuncoes)
                });
            });

            grupo.GrupoAcessoUsuarios.ToList().ForEach(x =>
            {
                retorno.Usuarios.Add(new GrupoAcessoUsuarioViewModel() { Nome = x.Usuario.Funcionario.Pessoa.Nome, UsuarioId = x.UsuarioId });
});

            return retorno;
        }

        /// <summary>
        /// True when at least one link in the collection carries the given function Id; duplicate
        /// links change nothing.
        /// </summary>
        private bool FuncaoSelecionada(Guid funcaoId, ICollection<GrupoAcessoFuncao> gruposAcessoFuncoes) => gruposAcessoFuncoes.Where(x => x.FuncaoId == funcaoId).Count() > 0;

        /// <summary>
        /// Lists the current company's groups, all unselected, and appends a final entry whose Id
        /// is Guid.Empty.
        /// </summary>
        public List<GrupoAcessoSelecaoViewModel> ObterListaGrupos()
        {
            IEnumerable<GrupoAcesso> grupos = _grupoAcessoRepository.RecuperarPorEmpresaId(LoginCache.Empresa.Id);

            List<GrupoAcessoSelecaoViewModel> retorno = new List<GrupoAcessoSelecaoViewModel>();

            grupos.ToList().ForEach(x => retorno.Add(new GrupoAcessoSelecaoViewModel() { Id = x.Id, NomeGrupo = x.NomeGrupo, Selecao = false }));

            retorno.Add(new GrupoAcessoSelecaoViewModel { Id = Guid.Empty, NomeGrupo = "NOVA DEFINIÇÃO", Selecao = false });

            return retorno;
        }

        /// <summary>
        /// Blank group whose function list holds every function; Selecao is not set here, so it
        /// keeps the view model's default.
        /// </summary>
        public GrupoAcessoViewModel NovoGrupo()
        {
            GrupoAcessoViewModel retorno = new GrupoAcessoViewModel();

            _funcaoRepository.RecuperarTodas().ToList().ForEach(x => retorno.Funcoes.Add(new GrupoAcessoFuncaoViewModel()
            {
                FuncaoId = x.Id,
                FuncaoPaiId = x.FuncaoPaiId,
                Descricao = x.Descricao
            }));

            return retorno;
        }

        /// <summary>
        /// Looks up the group the user has in the current company. With a group, each function's
        /// Selecao follows the group's links; without one, every function gets the same flag: false
        /// for an Administrador, true for any other user type. Unlike the other builders it also
        /// copies Caminho.
        /// </summary>
        public List<GrupoAcessoFuncaoViewModel> RecuperarPermissaoPorUsuarioId(Guid usuarioId)
        {
            IEnumerable<Funcao> funcoes = _funcaoRepository.RecuperarTodas();

            List<GrupoAcessoFuncaoViewModel> retorno = new();

            GrupoAcesso grupo = _grupoAcessoRepository.RecuperarPorId(_grupoAcessoRepository.ObterGrupoAcessoIdPorUsuarioIdEmpresaId(usuarioId, LoginCache.Empresa.Id));

            if (grupo != null)
            {
                funcoes.ToList().ForEach(x => retorno.Add(new GrupoAcessoFuncaoViewModel()
                {
                    FuncaoPaiId = x.FuncaoPaiId,
                    FuncaoId = x.Id,
                    Caminho = x.Caminho,
                    Descricao = x.Descricao,
                    Selecao = FuncaoSelecionada(x.Id, grupo.GruposAcessoFuncoes)
                }));
            }
            else
            {
                funcoes.ToList().ForEach(x => retorno.Add(new GrupoAcessoFuncaoViewModel()
                {
                    FuncaoPaiId = x.FuncaoPaiId,
                    FuncaoId = x.Id,
                    Caminho = x.Caminho,
                    Descricao = x.Descricao,
                    Selecao = LoginCache.TipoUsuario != ETipoUsuario.Administrador
                }));
            }

            return retorno;
        }

        /// <summary>
        /// Both inserts map the view model to its command with AutoMapper and send it on the bus;
        /// nothing is returned to the caller.
        /// </summary>
        public void InserirLogAcessoNegado(AcessoNegadoViewModel log)
        {
            _bus.SendCommand(_mapper.Map<InserirAcessoNegadoCommand>(log));
        }

        public void InserirPermissaoAcessoNegado(PermissaoAcessoNegadoViewModel permissao)
        {
            _bus.SendCommand(_mapper.Map<InserirAcessoNegadoPermissaoCommand>(permissao));
        }

        public bool VerificarPermissaoAcessoNegadoPorId(Guid id) => _logAcessoNegadoRepository.VerificarPermissaoAcessoNegadoPorId(id);

        /// <summary>
        /// Only an Administrador is checked against the repository for the function path
        /// Cadastro/FornecedorConfidencial; any other user type gets true without a lookup.
        /// </summary>
        public bool UsuarioAcessoFornecedorConfidencial(Guid usuarioId)
        {
            if (_usuarioRepository.RecuperarPorID(usuarioId).TipoUsuario != ETipoUsuario.Administrador)
            {
                return true;
            }
            else
            {
                return _funcaoRepository.UsuarioAcessoValido(usuarioId, "Cadastro/FornecedorConfidencial");
            }
        }

        /// <summary>
        /// Same branching as above, but with a caller-supplied function name.
        /// </summary>
        public bool RecuperarPermissaoPorUsuarioIdFuncao(Guid usuarioId, string nomeFuncao)
        {
            if (_usuarioRepository.RecuperarPorID(usuarioId).TipoUsuario != ETipoUsuario.Administrador)
            {
                return true;
            }
            else
            {
                return _funcaoRepository.UsuarioAcessoValido(usuarioId, nomeFuncao);
            }
        }
    }
}
