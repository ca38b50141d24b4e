/*
 * Exercises the start-up path through the services on the shared database. It covers a repeated
 * version check, an older executable version, the first company and its registers, inserting a
 * company, login with right and wrong passwords and by a removed user, and appointment types.
 * Executar returns the notifications a call raised, Consultar returns the value read, and each
 * test compares these with what was stored.
 */
using DRAMEREL.ApplicationService.Interfaces.Agenda;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Agenda;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Login;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using DRAMEREL.Tests.Operacoes;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DRAMEREL.Tests.Inicio
{
    /// <summary>
    /// The start the front end performs: version check and migration, first company, login.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class InicioTests
    {
        private readonly BancoFixture _banco;

        public InicioTests(BancoFixture banco)
        {
            _banco = banco;
        }

        [Fact]
        public void Segunda_checagem_de_versao_nao_muda_nada()
        {
            // The fixture's own start must have raised nothing.
            Assert.Empty(_banco.NotificacoesInicio);

            // The version given is the stored one, so there is nothing to migrate and nothing to
            // warn about.
            var notificacoes = _banco.Executar<IInformacaoSistemaApplicationService>(s => s.ChecarVersoes(new InformacaoSistemaViewModel { VersaoExe = BancoFixture.VersaoExe }));

            Assert.Empty(notificacoes);
            Assert.Empty(_banco.Consultar<IMigrationRepository, IEnumerable<string>>(r => r.GetPendingMigrations().ToList()));
            Assert.Equal(BancoFixture.VersaoExe, _banco.Consultar<IInformacaoSistemaRepository, string>(r => r.Recuperar().VersaoExe));
        }

        [Fact]
        public void Versao_mais_antiga_que_a_gravada_avisa_e_nao_regrava()
        {
            // An executable version below the stored one is reported under the key VersaoExe.
            var notificacoes = _banco.Executar<IInformacaoSistemaApplicationService>(s => s.ChecarVersoes(new InformacaoSistemaViewModel { VersaoExe = "0.9.0.0" }));

            Assert.Contains(notificacoes, n => n.Key == "VersaoExe");
            // The stored version stays the fixture's, so the older executable did not overwrite
            // it.
            Assert.Equal(BancoFixture.VersaoExe, _banco.Consultar<IInformacaoSistemaRepository, string>(r => r.Recuperar().VersaoExe));
        }

        [Fact]
        public void Primeira_empresa_tem_codigo_1_e_seus_dois_caixas()
        {
            // Id 1 must be both the company read here and the login's company.
            var empresa = _banco.Consultar<IEmpresaApplicationService, EmpresaViewModel>(s => s.RecuperarPorID(1));

            Assert.Equal("EMPRESA TESTE LTDA", empresa.Pessoa.Nome);
            Assert.Equal(1, LoginCache.Empresa.Id);
            // The descriptions are sorted, so the comparison does not depend on the repository's
            // order, and exactly these two registers must exist.
            var caixas = _banco.Consultar<ICaixaRepository, List<string>>(r => r.CaixasPorEmpresaId(1).Select(c => c.Descricao).OrderBy(d => d).ToList());
            Assert.Equal(new[] { "CAIXA 01", "COFRE" }, caixas);
        }

        [Fact]
        public void Empresa_inserida_guarda_juros_zero_e_cada_senha_de_liberacao_no_seu_campo()
        {
            var empresa = BancoFixture.NovaEmpresa();
            empresa.Pessoa.CpfCnpj = "12345678000195";
            empresa.Pessoa.Nome = "SEM JUROS LTDA";
            empresa.Identificacao = "SEM JUROS";
            // Zero interest must come back as 0 and not be replaced by another value.
            empresa.JurosDemora = 0;
            (empresa.SenhaLiberacaoVendaCarenciaAtraso, empresa.SenhaLiberacaoVendaLimiteExcedido) = ("ATRASO", "LIMITE");
            Assert.Empty(_banco.Executar<IEmpresaApplicationService>(s => s.Inserir(empresa)));

            // Single throws when no company, or more than one, carries this Identificacao.
            var id = _banco.Consultar<IEmpresaApplicationService, List<EmpresaBuscarCommand>>(s => s.ObterRelacaoEmpresas()).Single(x => x.Identificacao == "SEM JUROS").Id;
            var gravada = _banco.Consultar<IEmpresaApplicationService, EmpresaViewModel>(s => s.RecuperarPorID(id));
            Assert.Equal(0m, gravada.JurosDemora);
            // The two password fields hold different values, so a swap on save fails this tuple
            // comparison.
            Assert.Equal(("ATRASO", "LIMITE"), (gravada.SenhaLiberacaoVendaCarenciaAtraso, gravada.SenhaLiberacaoVendaLimiteExcedido));
        }

        [Fact]
        public void Login_aceita_a_senha_certa_e_recusa_a_errada_e_o_usuario_removido()
        {
            UsuarioViewModel usuario = null;
            // A successful Autenticar sets LoginCache.UsuarioId, as the next line checks.
            Assert.Empty(_banco.Executar<IUsuarioApplicationService>(s => usuario = s.Autenticar(new LoginViewModel { Login = "SISTEMA", Senha = BancoFixture.SenhaSistema })));
            Assert.Equal(usuario.Id, LoginCache.UsuarioId);

            // Assert.Null runs inside the call: a wrong password must return null and also raise
            // the message checked below.
            var notificacoes = _banco.Executar<IUsuarioApplicationService>(s => Assert.Null(s.Autenticar(new LoginViewModel { Login = "SISTEMA", Senha = "errada" })));

            Assert.Contains(notificacoes, n => n.Value == "Usuário ou senha inválidos!");

            // The login is the unique name with its spaces removed, tied to a new employee.
            var removido = new UsuarioViewModel { FuncionarioId = Dados.NovoFuncionario(_banco), TipoUsuario = ETipoUsuario.Colaborador, Login = Documentos.NomeUnico("REMOVIDO").Replace(" ", ""), Senha = "segredo1" };
            Assert.Empty(_banco.Executar<IUsuarioApplicationService>(s => s.Inserir(removido)));
            var login = new LoginViewModel { Login = removido.Login, Senha = removido.Senha };
            // AutenticarApi accepts the new user before removal, so the later refusal comes from
            // Remover and not from a bad login.
            Assert.Equal(removido.Id, _banco.Consultar<IUsuarioApplicationService, UsuarioViewModel>(s => s.AutenticarApi(login)).Id);
            Assert.Empty(_banco.Executar<IUsuarioApplicationService>(s => s.Remover(removido.Id)));
            Assert.Contains(_banco.Executar<IUsuarioApplicationService>(s => Assert.Null(s.Autenticar(login))), n => n.Value == "Usuário ou senha inválidos!");
        }

        [Fact]
        public void Tipo_de_compromisso_inserido_volta_e_o_invalido_fica_de_fora()
        {
            var tipo = new CompromissoTipoViewModel { Id = Guid.NewGuid(), NomeTipo = "REUNIÃO", Cor = 255 };
            Assert.Empty(_banco.Executar<ICompromissoTipoApplicationService>(s => s.Inserir(tipo)));
            Assert.Equal("REUNIÃO", _banco.Consultar<ICompromissoTipoApplicationService, CompromissoTipoViewModel>(s => s.RecuperarPorId(tipo.Id)).NomeTipo);

            var invalido = new CompromissoTipoViewModel { Id = Guid.NewGuid(), NomeTipo = "", Cor = 0 };
            // An empty name must be refused with the message below, and nothing may be stored
            // under that id.
            var notificacoes = _banco.Executar<ICompromissoTipoApplicationService>(s => s.Inserir(invalido));

            Assert.Contains(notificacoes, n => n.Value == "Informe o nome do tipo de compromisso");
            Assert.Null(_banco.Consultar<ICompromissoTipoApplicationService, CompromissoTipoViewModel>(s => s.RecuperarPorId(invalido.Id)));
        }
    }
}
