/*
 * Sets up one shared test environment for every class in the "Banco" collection. It starts the
 * in-process stub server and points outside addresses at it. It then writes the encrypted
 * connection string to Conecta.include, builds the service provider, and runs the program's start
 * steps in a fixed order: version check, company, login, station, fiscal URLs and price tables.
 * These steps fill LoginCache and collect their notifications in NotificacoesInicio. Tests call
 * services through Executar or Consultar, each in its own scope. Dispose stops the server and
 * drops the database.
 */
using DRAMEREL.ApplicationService.Handlers;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Login;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Configuracao.Enums;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.Core.Criptografia;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.IoC;
using DRAMEREL.Stubs.Servicos;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Xunit;

namespace DRAMEREL.Tests.Banco
{
    /// <summary>
    /// xUnit builds one BancoFixture for all classes marked with this collection and disposes it
    /// after the last of them, and the classes in one collection do not run in parallel, so they
    /// share the same database and LoginCache.
    /// </summary>
    [CollectionDefinition(Nome)]
    public class BancoCollection : ICollectionFixture<BancoFixture>
    {
        /// <summary>
        /// Every test class's [Collection] attribute must use this exact name to get the shared
        /// fixture.
        /// </summary>
        public const string Nome = "Banco";
    }

    /// <summary>
    /// One fresh PostgreSQL database per run, built by the program's own start check, then the
    /// front end's part of the start: the company, the station, the login and LoginCache.
    /// </summary>
    public class BancoFixture : IDisposable
    {
        /// <summary>
        /// Sent to ChecarVersoes as the executable's version.
        /// </summary>
        public const string VersaoExe = "1.0.0.0";
        public const string NomeEstacao = "ESTACAO-TESTE";
        /// <summary>
        /// Password of the SISTEMA login, used for Autenticar here and again in EsquemaTests.
        /// </summary>
        public const string SenhaSistema = "<SENHA_SISTEMA>";
        /// <summary>
        /// City given to the test company and to accountants; EsquemaTests checks that this id is
        /// among the seeded cities.
        /// </summary>
        public static readonly Guid CidadeId = new Guid("6cb31926-02d0-4651-9ad0-f28982968563");

        public BancoFixture()
        {
            // The server must be running before ApontarServicos, because the base address is read
            // from it.
            Servicos = Servidor.Iniciar();
            ApontarServicos(Servidor.Endereco(Servicos));
            // Twelve lowercase hex characters of a new Guid make the database name unique per run,
            // so runs never share data.
            NomeBanco = "dramerel_teste_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // ConnectionString reads NomeBanco, so the name must be set before this line; the file
            // goes to the current directory before the provider is built or any service runs.
            File.WriteAllText("Conecta.include", Cryptografia.EncryptStringAES(ConnectionString, Cryptografia.ChaveDataBase));
            Provedor = NativeInjectorBootStrapper.CriarProvedor();

            // The version check runs first; if it raises any notification, the constructor returns
            // early, leaving LoginCache unset and NotificacoesInicio non-empty, which EsquemaTests
            // asserts against.
            NotificacoesInicio = Executar<IInformacaoSistemaApplicationService>(s => s.ChecarVersoes(new InformacaoSistemaViewModel { VersaoExe = VersaoExe }));
            if (NotificacoesInicio.Any())
                return;

            // The company is inserted only when none exists, and any notifications from that
            // insert are appended rather than stopping the start.
            if (!Consultar<IEmpresaApplicationService, bool>(s => s.ExisteEmpresa()))
                NotificacoesInicio.AddRange(Executar<IEmpresaApplicationService>(s => s.Inserir(NovaEmpresa())));

            // Login notifications are appended, not asserted here; a failed login surfaces through
            // NotificacoesInicio.
            NotificacoesInicio.AddRange(Executar<IUsuarioApplicationService>(s => s.Autenticar(new LoginViewModel { Login = "SISTEMA", Senha = SenhaSistema })));
            // Consultar with an object result is used only for the assignment inside the lambda;
            // the returned value is discarded.
            Consultar<IEmpresaRepository, object>(r => LoginCache.Empresa = r.RecuperarPorId(1));
            // A new station is tied to the register of the login.
            LoginCache.CaixaId = Consultar<ICaixaRepository, Guid>(r => r.CaixasPorEmpresaId(1).First(c => !c.Principal).Id);
            // The station is inserted only if no station with this name is found.
            if (Consultar<IEstacaoRepository, object>(r => r.RecuperarPorNome(NomeEstacao)) == null)
                NotificacoesInicio.AddRange(Executar<IEstacaoApplicationService>(s => s.Inserir(new EstacaoViewModel { Id = Guid.NewGuid(), NomeEstacao = NomeEstacao, LayoutImpressao = ELayoutImpressao.Bobina })));
            // The station is read back after the insert, so LoginCache holds the stored entity
            // rather than the view model.
            Consultar<IEstacaoRepository, object>(r => LoginCache.Estacao = r.RecuperarPorNome(NomeEstacao));
            // If the company's city is not loaded, Cidade?.UF passes null as the state to the
            // lookup.
            Consultar<IFiscalRepository, object>(r => LoginCache.UrlNFe = r.RecuperarUrlsWebServiceModelo(LoginCache.Empresa.Pessoa.Cidade?.UF, "55", LoginCache.Empresa.AmbienteNFe));
            Consultar<IFiscalRepository, object>(r => LoginCache.UrlNFCe = r.RecuperarUrlsWebServiceModelo(LoginCache.Empresa.Pessoa.Cidade?.UF, "65", LoginCache.Empresa.AmbienteNFe));
            Consultar<ITabelaPrecoRepository, object>(r => LoginCache.TabelasPreco = r.RecuperarTodas());
        }

        public string NomeBanco { get; }
        /// <summary>
        /// Connects over the local Unix socket as root, to the per-run database.
        /// </summary>
        public string ConnectionString => $"Host=/var/run/postgresql;Username=root;Database={NomeBanco}";
        public IServiceProvider Provedor { get; }
        /// <summary>
        /// Holds every notification raised during the start steps, in the order they were raised.
        /// </summary>
        public List<DomainNotification> NotificacoesInicio { get; }
        /// <summary>
        /// The stand-in server of the outside hosts (stubs/Servicos), in this process.
        /// </summary>
        public WebApplication Servicos { get; }

        /// <summary>
        /// Points every outside address the code calls at the stand-in server.
        /// </summary>
        public static void ApontarServicos(string endereco)
        {
            // Each address is the stub server's base address plus a fixed path prefix that the
            // stub serves; tests that swap the server call this again with the new base.
            EnderecosExternos.ViaCep = endereco + "/viacep/ws/";
            EnderecosExternos.EanPictures = endereco + "/eanpictures/api/";
            EnderecosExternos.GestorTributario = endereco + "/imendes/api/";
            EnderecosExternos.IBPTax = endereco + "/ibpt/";
            // This address ends in "Uf=", so callers append the state code to it.
            EnderecosExternos.ListaUrlNFe = endereco + "/servicos/servicos.asmx/RetornaListaUrlNFe40?chave=TESTE&Uf=";
            EnderecosExternos.RecepcaoEventoNacional = endereco + "/sefaz/AN/NFeRecepcaoEvento4";
            EnderecosExternos.DistribuicaoDFe = endereco + "/sefaz/AN/NFeDistribuicaoDFe";
            EnderecosExternos.BancoInterBoletos = endereco + "/bancointer/openbanking/v1/certificado/boletos";
            EnderecosExternos.PixMatera = endereco + "/pix/";
            EnderecosExternos.Spc = endereco + "/spc/";
        }

        /// <summary>
        /// One call of the caller: its own scope, and the notifications it raised.
        /// </summary>
        public List<DomainNotification> Executar<T>(Action<T> chamada)
        {
            // A new scope per call gives fresh scoped services and an empty notification handler;
            // the notifications are read from that same scope before it is disposed.
            using var escopo = Provedor.CreateScope();
            chamada(escopo.ServiceProvider.GetRequiredService<T>());
            return escopo.ServiceProvider.GetRequiredService<IDomainNotificationHandler<DomainNotification>>().GetNotifications().ToList();
        }

        /// <summary>
        /// Same one-scope pattern as Executar, but returns the callback's result and ignores any
        /// notifications.
        /// </summary>
        public R Consultar<T, R>(Func<T, R> consulta)
        {
            using var escopo = Provedor.CreateScope();
            return consulta(escopo.ServiceProvider.GetRequiredService<T>());
        }

        /// <summary>
        /// Each call makes a new Pessoa Id, so the same data can be inserted more than once without
        /// an id clash.
        /// </summary>
        public static EmpresaViewModel NovaEmpresa() => new EmpresaViewModel
        {
            Pessoa = new PessoaViewModel
            {
                Id = Guid.NewGuid(),
                Nome = "EMPRESA TESTE LTDA",
                Apelido = "EMPRESA TESTE",
                CpfCnpj = "11222333000181",
                IE = "ISENTO",
                Logradouro = "RUA DAS FLORES",
                Numero = "100",
                Bairro = "CENTRO",
                CidadeId = CidadeId,
                Cep = "78000000",
                Telefone = "6533334444",
                Email = "empresa@teste.com.br"
            },
            Identificacao = "MATRIZ",
            RegimeTributario = ERegimeTributario.SimplesNacional,
            AmbienteNFe = EAmbienteEmissao.Homologacao,
            TipoEmpresa = ETipoEmpresa.Posto,
            LimiteVenda = 10000,
            SenhaLiberacaoVendaLimiteExcedido = "123",
            SenhaLiberacaoVendaCarenciaAtraso = "123"
        };

        public void Dispose()
        {
            // The order matters: stop the server, clear the Npgsql pools so pooled connections to
            // the test database close, then connect to the postgres database to drop it.
            Servicos.StopAsync().Wait();
            NpgsqlConnection.ClearAllPools();
            using var conexao = new NpgsqlConnection("Host=/var/run/postgresql;Username=root;Database=postgres");
            conexao.Open();
            // WITH (FORCE) ends any connections that are still open so the DROP can succeed; the
            // name is quoted because it is interpolated into the SQL text.
            using var comando = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{NomeBanco}\" WITH (FORCE)", conexao);
            comando.ExecuteNonQuery();
        }
    }
}
