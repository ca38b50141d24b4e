// The README's short example: the front end's part of the start, then one job.
// Usage: dotnet run --project example -- "Host=/var/run/postgresql;Username=root;Database=dramerel_exemplo"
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
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.Core.Criptografia;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.IoC;
using Microsoft.Extensions.DependencyInjection;

// The front end's machines are pt-BR, and the code parses numbers in the current culture.
System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
// The first argument, when given, is the connection string; otherwise the local default is used.
var conexao = args.Length > 0 ? args[0] : "Host=/var/run/postgresql;Username=root;Database=dramerel_exemplo";
// The encrypted connection string is written to Conecta.include in the working directory before
// the provider is built.
File.WriteAllText("Conecta.include", Cryptografia.EncryptStringAES(conexao, Cryptografia.ChaveDataBase));
// There is one root provider for the whole run, and every call below opens its own scope from it.
var provedor = NativeInjectorBootStrapper.CriarProvedor();

// One call of the caller: its own scope; its notifications are printed.
bool Chamar<T>(string descricao, Action<T> chamada) where T : notnull
{
    // A fresh scope gives the call its own context, unit of work and notification collector, so
    // notifications never carry over from one call to the next.
    using var escopo = provedor.CreateScope();
    chamada(escopo.ServiceProvider.GetRequiredService<T>());
    // The collector must come from the same scope the service ran in, because another scope would
    // hold an empty list.
    var notificacoes = escopo.ServiceProvider.GetRequiredService<IDomainNotificationHandler<DomainNotification>>().GetNotifications();
    Console.WriteLine(descricao + (notificacoes.Any() ? ":" : ": ok"));
    notificacoes.ForEach(n => Console.WriteLine($"  [{n.Key}] {n.Value}"));
    // Returns true when the call raised no notifications. An exception thrown by the call is not
    // caught and ends the program.
    return !notificacoes.Any();
}

// The run exits with code 1 if the version and database check raises any notification.
if (!Chamar<IInformacaoSistemaApplicationService>("Versão e banco", s => s.ChecarVersoes(new InformacaoSistemaViewModel { VersaoExe = "1.0.0.0" })))
    return 1;

var existeEmpresa = false;
// Chamar returns only success, so the result is written into the captured local.
Chamar<IEmpresaApplicationService>("Empresa existe?", s => existeEmpresa = s.ExisteEmpresa());
if (!existeEmpresa)
{
    // Only a run that finds no company inserts one; later runs skip this step.
    Chamar<IEmpresaApplicationService>("Primeira empresa", s => s.Inserir(new EmpresaViewModel
    {
        Pessoa = new PessoaViewModel
        {
            Id = Guid.NewGuid(), Nome = "MERCADO EXEMPLO LTDA", Apelido = "MERCADO EXEMPLO", CpfCnpj = "11222333000181", IE = "ISENTO",
            Logradouro = "RUA DAS FLORES", Numero = "100", Bairro = "CENTRO", CidadeId = new Guid("6cb31926-02d0-4651-9ad0-f28982968563"),
            Cep = "78000000", Telefone = "6533334444", Email = "contato@exemplo.com.br"
        },
        Identificacao = "MATRIZ",
        RegimeTributario = ERegimeTributario.SimplesNacional,
        TipoEmpresa = ETipoEmpresa.Posto,
        LimiteVenda = 10000,
        SenhaLiberacaoVendaLimiteExcedido = "123",
        SenhaLiberacaoVendaCarenciaAtraso = "123"
    }));
}

using (var escopo = provedor.CreateScope())
{
    // Company 1 is read in a fresh scope, after the insert's scope has been disposed.
    var empresa = escopo.ServiceProvider.GetRequiredService<IEmpresaRepository>().RecuperarPorId(1);
    Console.WriteLine($"Empresa {empresa.Id}: {empresa.Pessoa.Nome}");
}

UsuarioViewModel usuario = null;
// A null user, checked below, ends the run with exit code 1.
Chamar<IUsuarioApplicationService>("Login", s => usuario = s.Autenticar(new LoginViewModel { Login = "SISTEMA", Senha = "<SENHA_SISTEMA>" }));
if (usuario == null)
    return 1;

// The company, its register (a new station is tied to the register of the login) and the station.
var nomeEstacao = Environment.MachineName;
using (var escopo = provedor.CreateScope())
{
    var servicos = escopo.ServiceProvider;
    // LoginCache is static, so these values outlive the scope and are seen by every later call.
    LoginCache.Empresa = servicos.GetRequiredService<IEmpresaRepository>().RecuperarPorId(1);
    // The default register is the first non-main register of company 1, and First throws if there
    // is none.
    LoginCache.CaixaId = servicos.GetRequiredService<ICaixaRepository>().CaixasPorEmpresaId(1).First(c => !c.Principal).Id;
    // Gets the web service URLs for models 55 and 65 in the company's state and environment; a
    // company without a city passes a null UF.
    LoginCache.UrlNFe = servicos.GetRequiredService<IFiscalRepository>().RecuperarUrlsWebServiceModelo(LoginCache.Empresa.Pessoa.Cidade?.UF, "55", LoginCache.Empresa.AmbienteNFe);
    LoginCache.UrlNFCe = servicos.GetRequiredService<IFiscalRepository>().RecuperarUrlsWebServiceModelo(LoginCache.Empresa.Pessoa.Cidade?.UF, "65", LoginCache.Empresa.AmbienteNFe);
    LoginCache.TabelasPreco = servicos.GetRequiredService<ITabelaPrecoRepository>().RecuperarTodas();
    // The station is added only when none has this machine's name, so reruns do not duplicate it.
    if (servicos.GetRequiredService<IEstacaoRepository>().RecuperarPorNome(nomeEstacao) == null)
        Chamar<IEstacaoApplicationService>("Estação " + nomeEstacao, s => s.Inserir(new EstacaoViewModel { Id = Guid.NewGuid(), NomeEstacao = nomeEstacao, LayoutImpressao = ELayoutImpressao.Bobina }));
}

using (var escopo = provedor.CreateScope())
{
    LoginCache.Estacao = escopo.ServiceProvider.GetRequiredService<IEstacaoRepository>().RecuperarPorNome(nomeEstacao);
    // The station's own register takes precedence; a station without one keeps the default set in
    // the previous scope.
    LoginCache.CaixaId = LoginCache.Estacao.CaixaId ?? LoginCache.CaixaId;
}
Console.WriteLine($"Usuário {usuario.Login} ({LoginCache.TipoUsuario}), empresa {LoginCache.Empresa.Id}, estação {LoginCache.Estacao.NomeEstacao}");

// The job: two customers, then the list.
foreach (var nome in new[] { "MARIA DA SILVA", "JOÃO DE SOUZA" })
{
    // Each run inserts both customers again, with fresh person ids.
    Chamar<IClienteApplicationService>("Cliente " + nome, s => s.Inserir(new ClienteViewModel
    {
        Pessoa = new PessoaViewModel { Id = Guid.NewGuid(), Nome = nome, Apelido = nome, CidadeId = new Guid("6cb31926-02d0-4651-9ad0-f28982968563") },
        LimiteCredito = 500
    }));
}

List<string> clientes = null;
// ProcurarPorTexto appends its own %, so "%" becomes "%%". That matches every active customer's
// name, ordered by name.
Chamar<IClienteApplicationService>("Clientes", s => clientes = s.ProcurarPorTexto("%").Select(c => c.Nome).ToList());
clientes.ForEach(nome => Console.WriteLine("  " + nome));
// Exit code 0 means every step above completed.
return 0;
