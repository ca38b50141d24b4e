/*
 * Runs a bulk import by sending each command held in an ImportacaoCommand to the bus, all inside
 * one transaction opened by BeginTransaction. Clients and then suppliers go first, and each group
 * is flushed with SaveChanges when non-empty. Units, brands, groups, product details, products,
 * recipes and supplier links follow, then customer account entries, and finally the initial stock.
 * Large lists of products and account entries are flushed in chunks, with a forced garbage
 * collection after each flush. The transaction commits only when no notifications exist and Commit
 * succeeds; otherwise it rolls back.
 */
using System;

using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.CommandHandlers;

using DRAMEREL.Domain.Interfaces;
using Include.Core;

namespace DRAMEREL.Domain.Importacao.Commands
{
    public class ImportacaoCommandHandler : CommandHandler,
        IHandler<ImportacaoCommand>
    {
        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public ImportacaoCommandHandler(IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _bus = bus;
            _notifications = notifications;
        }

        public void Handle(ImportacaoCommand message)
        {
            try
            {

                BeginTransaction();

                foreach (var item in message.Clientes)
                {
                    _bus.SendCommand(item);
                }

                if (message.Clientes.Count > 0)
                {
                    SaveChanges();
                }

                message.Fornecedores.ForEach(x => { _bus.SendCommand(x); });
                if (message.Fornecedores.Count > 0)
                {
                    SaveChanges();
                }

                message.Unidades.ForEach(x => { _bus.SendCommand(x); });

                message.ProdutoMarcas.ForEach(x => { _bus.SendCommand(x); });

                message.ProdutoGrupos.ForEach(x => { _bus.SendCommand(x); });

                message.ProdutosInformacaoNutricional.ForEach(x => { _bus.SendCommand(x); });

                message.ProdutosInformacaoExtra.ForEach(x => { _bus.SendCommand(x); });

                // With more than 40000 products, a flush runs whenever cont passes 5000, which is
                // every 5001 items. For example, 50000 products get flushes after items 5001,
                // 10002 and so on up to 45009, nine in all.
                if (message.Produtos.Count > 40000)
                {
                    var cont = 0;
                    var contGeral = 0;
                    foreach (var item in message.Produtos)
                    {
                        _bus.SendCommand(item);
                        cont++;
                        contGeral++;

                        // The contGeral check skips a flush right after the final item, which
                        // leaves the last chunk for Commit.
                        if (cont > 5000 && message.Produtos.Count > contGeral)
                        {
                            SaveChanges();
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            cont = 0;
                        }

                    }
                }
                else
                {
                    message.Produtos.ForEach(x => { _bus.SendCommand(x); });
                }

                message.Receitas.ForEach(x => { _bus.SendCommand(x); });
                
                message.ComprasProdutosFornecedor.ForEach(x => { _bus.SendCommand(x); });

                if (message.ContasReceber.Count > 0)
                {
                    // Flushes everything sent so far before any account entry is sent, but only
                    // when account entries exist.
                    SaveChanges();
                    // The threshold here is 2000, but chunks still need more than 5000 items. A
                    // list of 3000 therefore takes this path yet gets no intermediate flush.
                    if (message.ContasReceber.Count > 2000)
                    {
                        var cont = 0;
                        var contGeral = 0;
                        foreach (var item in message.ContasReceber)
                        {
                            // Every entry is flagged as an import on both paths before it is sent.
                            item.MarcarComoImportacao();
                            _bus.SendCommand(item);
                            cont++;
                            contGeral++;

                            if (cont > 5000 && message.ContasReceber.Count > contGeral)
                            {
                                SaveChanges();
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                cont = 0;
                            }

                        }
                    }
                    else
                    {
                        foreach (var item in message.ContasReceber)
                        {
                            item.MarcarComoImportacao();
                            _bus.SendCommand(item);
                        }
                    }
                }


                if (message.EstoqueInicial != null)
                {
                    _bus.SendCommand(message.EstoqueInicial);
                }

            }
            catch (Exception ex)
            {

                // The exception is not rethrown. The notification it raises makes the check below
                // roll back.
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível realizar a importação dos dados!" + Include.Core.Helper.Strings.CrLf() + "Mensagem: " + ex.Message));
            }

            // Thanks to short-circuit evaluation, any notification raised during the run stops
            // Commit from being attempted. A Commit that returns false also leads to Rollback.
            if (!_notifications.HasNotifications() && Commit())
                return;
            else
            {
                Rollback();
                return;
            }
        }

    }
}
