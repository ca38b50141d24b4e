/*
 * Handles the comanda write commands: creating a comanda with its first items, adding or reversing
 * item operations, marking a comanda as eliminated, configuring printers with their product
 * groups, recording pre-payments and renaming. Work goes through the injected repositories. Most
 * handlers then call Commit from the base CommandHandler and call Rollback when it returns false;
 * the exception is the add-operation handler when it is given an existing lancamento. Exceptions
 * inside the try blocks are not rethrown: they become a DomainNotification raised on the bus with
 * the exception message.
 */
using Include.Core.Helper;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Pedido.Commands.ComandaCommands;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Pedido.Enums;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Global.Repositories;
using DRAMEREL.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    public class ComandaCommandHandler : CommandHandler
        , IHandler<InserirComandaCommand>
        , IHandler<IncluirOperacaoComandaCommand>
        , IHandler<EliminarComandaCommand>
        , IHandler<EliminarComandaOperacaoCommand>
        , IHandler<InserirComandaImpressoraCommand>
        , IHandler<AtualizarComandaImpressoraCommand>
        , IHandler<EliminarComandaImpressoraCommand>
        , IHandler<InserirComandaPrepagamentoCommand>
        , IHandler<AtualizarComandaCommand>
    {
        /// <summary>
        /// Every persistence call here goes through this repository except inserting and deleting
        /// lancamento rows.
        /// </summary>
        private IComandaRepository _repository;
        private ILancamentoRepository _lancamentoRepository;
        /// <summary>
        /// Used to raise DomainNotification events when a step throws or an item cannot be found.
        /// </summary>
        private IBus _bus;

        public ComandaCommandHandler(ILancamentoRepository lancamentoRepository, IComandaRepository repository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _lancamentoRepository = lancamentoRepository;
            _repository = repository;
            _bus = bus;
        }

        /// <summary>
        /// Builds the whole comanda in memory first: a new Lancamento, the comanda, and an Incluir
        /// operation whose items mirror the comanda items one for one. It validates before writing
        /// anything.
        /// </summary>
        public void Handle(InserirComandaCommand message)
        {
            var lancamento = new Lancamento(Guid.NewGuid(), message.UsuarioId, message.EmpresaId, DateTime.Now);
            var comanda = new Domain.Pedido.Entities.Comanda(message.Id, lancamento.Id, message.Identificacao, message.Observacao);
            var operacao = new ComandaOperacao(Guid.NewGuid(), comanda.Id, lancamento.Id, EComandaOperacao.Incluir);

            foreach (var item in message.Operacao.Itens)
            {
                // Each item gets a fresh id, which is passed to the matching operation item so
                // both rows refer to the same comanda item.
                var comandaItem = new ComandaItem(Guid.NewGuid(), message.Id, item.ProdutoId, item.Quantidade, item.Quantidade);
                if (!String.IsNullOrEmpty(item.Observacao))
                {
                    // The observation is attached only when the text is neither null nor empty.
                    comandaItem.Observacao = new ComandaItemObservacao(comandaItem.Id, item.Observacao);
                }
                // Ingredients are copied for each item, each with a new id and the parent comanda
                // item id; this runs outside any try block.
                item.Ingredientes.ForEach(x => { comandaItem.Ingredientes.Add(new ComandaItemIngrediente(Guid.NewGuid(), comandaItem.Id, x.ProdutoId, x.Quantidade)); });
                comanda.ComandaItens.Add(comandaItem);
                operacao.Itens.Add(new ComandaOperacaoItem(Guid.NewGuid(), operacao.Id, item.ProdutoId, item.Quantidade, comandaItem.Id));
            }

            // On failure NotificarValidacoesErro publishes the errors, and the method returns
            // without opening a transaction or touching a repository.
            if (!ComandaValida(comanda))
            {
                return;
            }

            try
            {
                BeginTransaction();
                // The lancamento goes in before the comanda and the operation, which both carry
                // its id.
                _lancamentoRepository.Inserir(lancamento);
                _repository.Inserir(comanda);
                _repository.InserirOperacao(operacao);
            }
            catch (Exception ex)
            {
                // The exception is swallowed here; the caller learns of the failure only through
                // this notification.
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível inserir os dados na comanda!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                // Commit runs even after an exception; when it reports false, Rollback discards
                // the pending work.
                if (!Commit())
                {
                    Rollback();
                }
            }
        }

        /// <summary>
        /// Adds one operation and its items to an existing comanda. When message.LancamentoId is
        /// set, that lancamento is reused: it is not inserted again, and this handler neither
        /// begins a transaction nor commits.
        /// </summary>
        public void Handle(IncluirOperacaoComandaCommand message)
        {
            var lancamento = new Lancamento(message.LancamentoId.HasValue ? message.LancamentoId.Value : Guid.NewGuid(), message.UsuarioId, message.EmpresaId, DateTime.Now);
            var operacao = new ComandaOperacao(Guid.NewGuid(), message.ComandaId, lancamento.Id, message.Operacao);

            try
            {
                if (!message.LancamentoId.HasValue)
                {
                    BeginTransaction();
                    _lancamentoRepository.Inserir(lancamento);
                }

                foreach (var item in message.Itens)
                {
                    // Incluir creates a new comanda item for each line. Any other operation
                    // adjusts an existing item found by the ComandaItemId carried in the command.
                    if (message.Operacao == EComandaOperacao.Incluir)
                    {
                        var id = Guid.NewGuid();
                        _repository.InserirItem(new ComandaItem(id, message.ComandaId, item.ProdutoId, item.Quantidade, item.Quantidade));
                        // Writes the generated id back into the command item so the operation item
                        // added below points at the new row.
                        item.ComandaItemId = id;
                    }
                    else
                    {
                        var comandaItem = _repository.RecuperarComandaItemPorId(item.ComandaItemId);
                        if (comandaItem == null)
                        {
                            // A missing item only raises a notification; the loop goes on and
                            // still records an operation item for that line.
                            _bus.RaiseEvent(new DomainNotification("Erro", "Tentativa de baixar item não existente na comanda!"));
                        }
                        else
                        {
                            comandaItem.ComputarOperacao(message.Operacao, item.Quantidade);
                            _repository.AtualizarItem(comandaItem);
                        }
                    }

                    operacao.Itens.Add(new ComandaOperacaoItem(Guid.NewGuid(), operacao.Id, item.ProdutoId, item.Quantidade, item.ComandaItemId));
                }

                // The operation row is inserted once, after the loop has gathered all of its
                // items.
                _repository.InserirOperacao(operacao);
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível incluir itens na comanda!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                // Same condition as at the start: only the call that began the transaction commits
                // it.
                if (!message.LancamentoId.HasValue)
                {
                    if (!Commit())
                    {
                        Rollback();
                    }
                }
            }
        }

        /// <summary>
        /// Records the elimination rather than deleting anything. It inserts a ComandaEliminada row
        /// with its own new lancamento, and the comanda's rows are left untouched here.
        /// </summary>
        public void Handle(EliminarComandaCommand message)
        {
            try
            {
                var lancamento = new Lancamento(Guid.NewGuid(), message.UsuarioId, message.EmpresaId, DateTime.Now);
                _repository.InserirComandaEliminada(new ComandaEliminada(message.Id, lancamento.Id) { Lancamento = lancamento });
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível eliminar a comanda informada!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                if (!Commit())
                {
                    Rollback();
                }
            }
        }

        /// <summary>
        /// Reverses a stored operation item by item, then deletes its lancamento and the operation
        /// itself, all inside one transaction.
        /// </summary>
        public void Handle(EliminarComandaOperacaoCommand message)
        {
            try
            {
                BeginTransaction();
                var operacao = _repository.BuscarOperacaoId(message.Id);
                foreach (var item in operacao.Itens)
                {
                    ComandaItem comandaItem;
                    if (operacao.Operacao == EComandaOperacao.Incluir)
                    {
                        // Undoing an include applies an estorno to the comanda item matched by
                        // comanda and product. If the quantity then reaches zero, the item is
                        // deleted rather than kept at zero.
                        comandaItem = _repository.BuscarItemComanda(operacao.ComandaId, item.ProdutoId);
                        // If no item matches, comandaItem is null and this call throws; the catch
                        // turns that into a notification.
                        comandaItem.ComputarOperacao(EComandaOperacao.Estorno, item.Quantidade);
                        if (comandaItem.Quantidade == 0)
                        {
                            _repository.EliminarItemComanda(comandaItem);
                        }
                        else
                        {
                            _repository.AtualizarItem(comandaItem);
                        }
                    }
                    else
                    {
                        // Undoing any other operation puts the quantity back with an include. If
                        // the item row no longer exists, it is recreated with a new id.
                        comandaItem = _repository.BuscarItemComanda(operacao.ComandaId, item.ProdutoId);
                        if (comandaItem == null)
                        {
                            _repository.InserirItem(new ComandaItem(Guid.NewGuid(), operacao.ComandaId, item.ProdutoId, item.Quantidade, item.Quantidade));
                        }
                        else
                        {
                            comandaItem.ComputarOperacao(EComandaOperacao.Incluir, item.Quantidade);
                            _repository.AtualizarItem(comandaItem);
                        }
                    }
                }
                // The lancamento and the operation are deleted only after every item has been
                // restored.
                _lancamentoRepository.Eliminar(operacao.LancamentoId);
                _repository.EliminarOperacao(operacao);
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível eliminar a operação na comanda selecionada!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                if (!Commit())
                {
                    Rollback();
                }
            }
        }

        /// <summary>
        /// Creates a printer with its product groups. Group ids come from the command, and each
        /// group points at message.Id, the new printer's id.
        /// </summary>
        public void Handle(InserirComandaImpressoraCommand message)
        {
            var impressora = new ImpressoraComanda(message.Id, message.EmpresaId, message.Impressora, message.Endereco, message.ImprimirItensSeparado);
            // Grupos is set to a fresh list before the command's groups are copied in.
            impressora.Grupos = new List<ImpressoraComandaGrupo>();
            message.Grupos.ForEach(x => { impressora.Grupos.Add(new ImpressoraComandaGrupo(x.Id, message.Id, x.ProdutoGrupoId)); });
            _repository.InserirImpressora(impressora);
            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Synchronises the printer's groups by id against the stored printer. For example, stored
        /// groups {A, B} and command groups {B, C} give an update of B, an insert of C and a delete
        /// of A; then the printer row itself is updated.
        /// </summary>
        public void Handle(AtualizarComandaImpressoraCommand message)
        {
            var impressoraOriginal = _repository.RecuperarImpressoraPorId(message.Id);
            var impressoraNova = new ImpressoraComanda(message.Id, message.EmpresaId, message.Impressora, message.Endereco, message.ImprimirItensSeparado);

            foreach (var grupo in message.Grupos)
            {
                if (impressoraOriginal.Grupos.Any(x => x.Id == grupo.Id))
                {
                    _repository.AtualizarImpressoraComandaGrupo(new ImpressoraComandaGrupo(grupo.Id, impressoraNova.Id, grupo.ProdutoGrupoId));
                }
                else
                {
                    _repository.InserirImpressoraComandaGrupo(new ImpressoraComandaGrupo(grupo.Id, impressoraNova.Id, grupo.ProdutoGrupoId));
                }
            }

            // Groups that are stored but absent from the command are deleted; matching is by group
            // id only.
            foreach (var grupo in impressoraOriginal.Grupos)
            {
                if (!message.Grupos.Any(x => x.Id == grupo.Id))
                {
                    _repository.EliminarImpressoraGrupo(new ImpressoraComandaGrupo(grupo.Id, grupo.ComandaImpressoraId, grupo.ProdutoGrupoId));
                }
            }

            // impressoraNova carries only the command's printer values; its group rows were
            // already written one by one above.
            _repository.AtualizarImpressora(impressoraNova);

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(EliminarComandaImpressoraCommand message)
        {
            // The printer is loaded by id because the repository delete takes the entity.
            var impressora = _repository.RecuperarImpressoraPorId(message.Id);
            _repository.EliminarImpressora(impressora);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Inserts one ComandaPrepagamento per payment line, each with a new id, the shared comanda
        /// id and the name, then commits once for all of them. An empty Pagamentos list inserts
        /// nothing but still commits.
        /// </summary>
        public void Handle(InserirComandaPrepagamentoCommand message)
        {
            foreach (var pagamento in message.Pagamentos)
            {
                var prePagamento = new ComandaPrepagamento(Guid.NewGuid(), message.ComandaId, message.Nome, pagamento.EspecieValor, pagamento.Valor, pagamento.CarcaoAdquirenteMeioId, pagamento.CartaoBandeiraId, pagamento.TipoCartao, pagamento.CartaoNsu, pagamento.CartaoParcelas, pagamento.DataVencimento, pagamento.ChequeBanco, pagamento.ChequeEmitente, pagamento.ChequeCpf, pagamento.ChequeNumero, pagamento.BancoContaId);
                _repository.InserirPrepagamento(prePagamento);
            }

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(AtualizarComandaCommand message)
        {
            // Loads the comanda, changes only its identificacao through AlteraIdentificacao, and
            // saves it.
            var comanda = _repository.RecurarComandaPorId(message.Id);
            comanda.AlteraIdentificacao(message.Identificacao);
            _repository.AtualizarComanda(comanda);

            if (!Commit())
            {
                Rollback();
            }         
        }

        /// <summary>
        /// Returns the entity's own EhValido result. On failure its ValidationResult errors are
        /// published as notifications before false is returned.
        /// </summary>
        private bool ComandaValida(Pedido.Entities.Comanda comanda)
        {
            if (comanda.EhValido())
            {
                return true;
            }
            NotificarValidacoesErro(comanda.ValidationResult);
            return false;
        }
    }
}
