// Stand-in server for the outside hosts the back end calls (see README): one ASP.NET Core program on
// 127.0.0.1, one file per host it stands in for, each answer computed from the request and the small
// data files in Dados/. Start it with
//   dotnet run --project stubs/Servicos -- --urls http://127.0.0.1:5080
// and point the caller's settings (EnderecosExternos, the FiscalUrl table) at it; a test starts it
// in-process on a free loopback port with Servidor.Iniciar().
// `dotnet run --project stubs/Servicos -- certificado <CNPJ>` makes the stand-in A1 certificate (Certificado.cs).
using System.Globalization;

namespace DRAMEREL.Stubs.Servicos
{
    public static class Servidor
    {
        public static void Main(string[] args)
        {
            if (args.FirstOrDefault() == "certificado")
                Console.WriteLine(Certificado.Criar(args[1]));
            else
                Criar(args).Run();
        }

        public static WebApplication Criar(string[] args)
        {
            // The front end's machines, and so the code's parsing, are pt-BR.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            Smtp.Mapear(app);
            Spc.Mapear(app);
            Pix.Mapear(app);
            ViaCep.Mapear(app);
            EanPictures.Mapear(app);
            Imendes.Mapear(app);
            Ibpt.Mapear(app);
            ListaUrlNFe.Mapear(app);
            Sefaz.Mapear(app);
            BancoInter.Mapear(app);
            return app;
        }

        /// <summary>
        /// Starts the server in this process on a free loopback port; Endereco gives its address.
        /// </summary>
        public static WebApplication Iniciar()
        {
            var app = Criar(new[] { "--urls", "http://127.0.0.1:0" });
            app.Start();
            return app;
        }

        public static string Endereco(WebApplication app) => app.Urls.First();

        /// <summary>
        /// A data file of Dados/, as text.
        /// </summary>
        public static string LerDados(string nome) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Dados", nome));
    }
}
