using System.Reflection;
using DRAMEREL.ApplicationService.Handlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using DRAMEREL.Infrastructure.Transaction;
using DRAMEREL.IoC.Bus;
using Microsoft.Extensions.DependencyInjection;

namespace DRAMEREL.IoC
{
    /// <summary>
    /// The program's one registration. Classes are found by what the assemblies hold, so a class
    /// that comes into the build joins the program with no new line here. Everything a call uses is
    /// scoped: one scope is one call of the caller, sharing one context and one unit of work.
    /// </summary>
    public static class NativeInjectorBootStrapper
    {
        private static readonly Assembly Dominio = typeof(IBus).Assembly;
        private static readonly Assembly Infraestrutura = typeof(DRAMERELContext).Assembly;
        private static readonly Assembly Aplicacao = typeof(CertificadoLocal).Assembly;

        public static IServiceProvider CriarProvedor()
        {
            var services = new ServiceCollection();
            RegisterServices(services);
            return services.BuildServiceProvider();
        }

        public static void RegisterServices(IServiceCollection services)
        {
            // Infra: context, unit of work and each repository under the Domain interfaces it implements.
            services.AddScoped<DRAMERELContext>();
            services.AddScoped<IUnitOfWork, UnitOfWork>();
            foreach (var classe in Classes(Infraestrutura).Where(t => t.Namespace?.Contains(".Repositories") == true))
            {
                foreach (var contrato in classe.GetInterfaces().Where(i => i.Assembly == Dominio))
                {
                    services.AddScoped(contrato, classe);
                }
            }

            // Domain: the bus, the collectors of notifications and alerts, and every command and event handler.
            services.AddScoped<IBus, InMemoryBus>();
            services.AddScoped<IDomainNotificationHandler<DomainNotification>, DomainNotificationHandler<DomainNotification>>();
            services.AddScoped<IDomainNotificationHandler<DomainAlert>, DomainNotificationHandler<DomainAlert>>();
            foreach (var classe in Classes(Dominio).Where(t => !t.IsGenericTypeDefinition))
            {
                foreach (var contrato in classe.GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IHandler<>)))
                {
                    services.AddScoped(contrato, classe);
                }
            }

            // Application: AutoMapper with the profiles and converters of the application part,
            // each service under its interface, and the classes services take by type.
            services.AddAutoMapper(Aplicacao);
            services.AddSingleton<CertificadoLocal>();
            var servicos = Classes(Aplicacao).Where(t => t.Name.EndsWith("ApplicationService")).ToList();
            foreach (var classe in servicos)
            {
                foreach (var contrato in classe.GetInterfaces().Where(i => i.Assembly == Aplicacao))
                {
                    services.AddScoped(contrato, classe);
                }
                RegistrarDependenciasPorClasse(services, classe);
            }
        }

        /// <summary>
        /// A service that takes a concrete class of the application part (LeituraXml, ManipulacaoSat,
        /// NFeDistribuicaoDFe...) gets it from the container, scoped like the service.
        /// </summary>
        private static void RegistrarDependenciasPorClasse(IServiceCollection services, Type classe)
        {
            foreach (var parametro in classe.GetConstructors().SelectMany(c => c.GetParameters()))
            {
                var tipo = parametro.ParameterType;
                if (tipo.Assembly != Aplicacao || !tipo.IsClass || tipo.IsAbstract || services.Any(s => s.ServiceType == tipo))
                {
                    continue;
                }

                services.AddScoped(tipo);
                RegistrarDependenciasPorClasse(services, tipo);
            }
        }

        private static IEnumerable<Type> Classes(Assembly assembly)
        {
            return assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.IsNested);
        }
    }
}
