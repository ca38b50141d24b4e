/*
 * Turns budget commands into repository calls and ends each with the base class's Commit, calling
 * Rollback when it returns false. Insertion builds a new budget with its own Lancamento and item
 * lines, and takes the header totals as sums over the command's items. Update reloads the stored
 * budget and deletes its stored items one by one. It then inserts the new lines through the
 * repository and overwrites client, employee, totals and note. Removal deletes by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Interfaces;
using FluentValidation;
using DRAMEREL.Domain.ControleOrcamento.Repositories;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.ControleOrcamento.Entities;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Autenticacao;

namespace DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands
{
    public class OrcamentoCommandHandler : CommandHandler,
            IHandler<InserirOrcamentoCommand>,
            IHandler<EliminarOrcamentoCommand>,
            IHandler<AtualizarOrcamentoCommand>
    {
        private IOrcamentoRepository _orcamentoRepository;

        public OrcamentoCommandHandler(IOrcamentoRepository orcamentoRepository,
                                      IUnitOfWork uow,
                                      IBus bus,
                                      IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _orcamentoRepository = orcamentoRepository;
        }

        public void Handle(InserirOrcamentoCommand message)
        {
            // The entry record is stamped with the logged-in user, company and local time. Its Id
            // goes into the budget's LancamentoId, and the object itself is attached just below.
            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

            // Each header total is the sum of that field over the items. For example, TotalLiquido
            // values of 10.00 and 15.50 give 25.50, and an empty list gives zero for all four.
            var orcamento = new Entities.Orcamento(message.Id, message.ClienteId, message.FuncionarioId, lancamento.Id, 
                                                 message.Itens.Sum(x => x.TotalBruto), message.Itens.Sum(x => x.TotalDesconto), 
                                                 message.Itens.Sum(x => x.TotalAcrescimo), message.Itens.Sum(x => x.TotalLiquido), message.Observacao);

            orcamento.Lancamento = lancamento;

            orcamento.Itens = new List<OrcamentoItem>();

            var ordem = 0;

            // ordem++ is post-increment, so lines get NumeroOrdem 0, 1, 2 and so on in list order,
            // each with a new Guid.
            message.Itens.ForEach(x => orcamento.Itens.Add(new OrcamentoItem(Guid.NewGuid(), orcamento.Id, x.ProdutoId, x.Quantidade, x.Preco, x.TotalBruto,
                                                                                x.TotalDesconto, x.TotalAcrescimo, x.TotalLiquido, ordem++, x.Observacao)));

            _orcamentoRepository.Inserir(orcamento);

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(AtualizarOrcamentoCommand message)
        {
            // The result is used without a null check, so message.Id must name a stored budget.
            var orcamento = _orcamentoRepository.RecuperarPorId(message.Id);

            var orcamentoItens = _orcamentoRepository.RecuperarOrcamentotItensPorOrcamentoId(message.Id);

            // Deleting every stored item before inserting the new ones makes the update a full
            // replacement of the lines, not a merge.
            foreach (var x in orcamentoItens)
            {
                _orcamentoRepository.EliminarItem(x);
            }

            orcamento.Itens = new List<OrcamentoItem>();

            var ordem = 0;

            message.Itens.ForEach(x =>
            {
                var orcamentoItem = new OrcamentoItem(Guid.NewGuid(), orcamento.Id, x.ProdutoId, x.Quantidade, x.Preco, x.TotalBruto,
                                                  x.TotalDesconto, x.TotalAcrescimo, x.TotalLiquido, ordem++, x.Observacao);

                _orcamentoRepository.InserirItem(orcamentoItem);
            });

            orcamento.AtualizarCliente(message.ClienteId);
            orcamento.AtualizarFuncionario(message.FuncionarioId);
            orcamento.AtualizarTotais(message.Itens.Sum(x => x.TotalBruto), message.Itens.Sum(x => x.TotalDesconto),
                                        message.Itens.Sum(x => x.TotalAcrescimo), message.Itens.Sum(x => x.TotalLiquido));

            orcamento.AtualizarObservacao(message.Observacao);

            _orcamentoRepository.Atualizar(orcamento);

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(EliminarOrcamentoCommand message)
        {
            _orcamentoRepository.EliminarPorId(message.Id);

            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
