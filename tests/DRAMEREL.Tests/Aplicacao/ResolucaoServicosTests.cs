/*
 * Builds the application's container and resolves each ApplicationService interface of the
 * application assembly that some class there implements, each in its own scope. A missing
 * registration or an unresolvable dependency is collected, and all such failures are reported
 * together as one failure. Interfaces with no implementing class are only written to the test
 * output.
 */
using DRAMEREL.ApplicationService.Handlers;
using DRAMEREL.Domain.Core.Criptografia;
using DRAMEREL.IoC;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Xunit.Abstractions;

namespace DRAMEREL.Tests.Aplicacao
{
    public class ResolucaoServicosTests
    {
        private readonly ITestOutputHelper _saida;

        public ResolucaoServicosTests(ITestOutputHelper saida)
        {
            _saida = saida;
        }

        [Fact]
        public void Todo_servico_de_aplicacao_com_classe_resolve_do_container()
        {
            // The context reads its connection file when it is built; no database is opened to resolve, so a
            // file another test wrote is kept.
            if (!File.Exists("Conecta.include"))
            {
                File.WriteAllText("Conecta.include", Cryptografia.EncryptStringAES("Host=/var/run/postgresql;Username=root;Database=dramerel_resolve", Cryptografia.ChaveDataBase));
            }

            var services = new ServiceCollection();
            NativeInjectorBootStrapper.RegisterServices(services);
            // ValidateOnBuild is off so that one bad registration does not stop the build. Each
            // such failure is caught below and named instead.
            var provedor = services.BuildServiceProvider(new ServiceProviderOptions { ValidateOnBuild = false });

            // CertificadoLocal only serves to reach the application assembly; both the interfaces
            // and the classes are read from it.
            var aplicacao = typeof(CertificadoLocal).Assembly;
            var classes = aplicacao.GetTypes().Where(t => t.IsClass && !t.IsAbstract).ToList();
            var interfaces = aplicacao.GetTypes()
                .Where(t => t.IsInterface && t.Namespace != null && t.Namespace.StartsWith("DRAMEREL.ApplicationService.Interfaces")
                    && t.Name.StartsWith("I") && t.Name.EndsWith("ApplicationService"))
                .OrderBy(t => t.FullName)
                .ToList();

            // Interfaces no class implements are not resolved, only listed in the output.
            var comClasse = interfaces.Where(i => classes.Any(c => i.IsAssignableFrom(c))).ToList();
            var semClasse = interfaces.Except(comClasse).Select(i => i.Name).ToList();
            Assert.NotEmpty(comClasse);

            var falhas = new List<string>();
            foreach (var contrato in comClasse)
            {
                // A new scope per service lets scoped registrations resolve and keeps one
                // attempt's instances apart from the next.
                using var escopo = provedor.CreateScope();
                try
                {
                    Assert.NotNull(escopo.ServiceProvider.GetRequiredService(contrato));
                }
                catch (Exception e)
                {
                    // GetBaseException gives the innermost cause rather than the outer wrapping
                    // exception.
                    falhas.Add($"{contrato.Name}: {e.GetBaseException().Message}");
                }
            }

            var semClasseTexto = "Sem classe que os implemente (não resolvidos): " + string.Join(", ", semClasse);
            _saida.WriteLine(semClasseTexto);
            // Reports every failure at once, together with the list of unresolved interfaces,
            // instead of stopping at the first.
            Assert.True(falhas.Count == 0, string.Join(Environment.NewLine, falhas) + Environment.NewLine + semClasseTexto);
        }
    }
}
