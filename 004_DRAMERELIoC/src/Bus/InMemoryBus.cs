/*
 * Dispatches commands and events within one DI scope, resolving handlers from the provider it
 * receives, which is that scope's own. SendCommand resolves one IHandler for the command's
 * run-time type and throws when none is registered. RaiseEvent sends a DomainNotification or
 * DomainAlert to its collector and stops there. Any other event goes to each registered handler in
 * turn. Handlers run through reflection on the caller's thread, and their exceptions are rethrown
 * unchanged.
 */
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using Microsoft.Extensions.DependencyInjection;

namespace DRAMEREL.IoC.Bus
{
    /// <summary>
    /// Synchronous, in-process bus of one scope (one call of the caller): a command runs the one
    /// handler of its run-time type, a notification or alert goes to the scope's collector, and any
    /// other event to every handler of its type.
    /// </summary>
    public class InMemoryBus : IBus
    {
        private readonly IServiceProvider _provider;

        public InMemoryBus(IServiceProvider provider)
        {
            _provider = provider;
        }

        public void SendCommand<T>(T theCommand) where T : Command
        {
            // The handler type comes from GetType() rather than T. So SendCommand<Command>(new
            // X()) still looks up IHandler<X>.
            var tipoHandler = typeof(IHandler<>).MakeGenericType(theCommand.GetType());
            var handler = _provider.GetService(tipoHandler)
                ?? throw new InvalidOperationException("Nenhum handler registrado para " + theCommand.GetType().Name);

            Executar(tipoHandler, handler, theCommand);
        }

        public void RaiseEvent<T>(T theEvent) where T : Event
        {
            if (theEvent is DomainNotification notification)
            {
                _provider.GetRequiredService<IDomainNotificationHandler<DomainNotification>>().Handle(notification);
                return;
            }

            if (theEvent is DomainAlert alert)
            {
                _provider.GetRequiredService<IDomainNotificationHandler<DomainAlert>>().Handle(alert);
                return;
            }

            // An event with no registered handlers is dropped without error.
            var tipoHandler = typeof(IHandler<>).MakeGenericType(theEvent.GetType());
            foreach (var handler in _provider.GetServices(tipoHandler))
            {
                Executar(tipoHandler, handler, theEvent);
            }
        }

        private static void Executar(Type tipoHandler, object handler, Message message)
        {
            try
            {
                // Handle is looked up on the closed interface type, so handlers that implement it
                // explicitly are also reached.
                tipoHandler.GetMethod(nameof(IHandler<Message>.Handle)).Invoke(handler, new object[] { message });
            }
            catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
            {
                // Rethrowing the inner exception with its captured stack means callers see the
                // handler's own exception, not TargetInvocationException.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
