/*
 * Handles the commands for piece templates and boning runs. The template commands (insert, update
 * and delete of a DesossaPeca and its cuts) only touch the desossa repository, then commit or roll
 * back. A boning run loads the template and its product's stock cost for the logged-in company. It
 * sends two stock movement commands over the bus, piece out and cuts in, and saves a Desossa that
 * keeps both movement ids. Deleting the run reads those ids back to send the matching elimination
 * commands.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Receitas.Entities;
using DRAMEREL.Domain.Receitas.Repositories;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Autenticacao;

namespace DRAMEREL.Domain.Receitas.Commands.DesossaCommands
{
    public class DesossaCommandHandler : CommandHandler,
        IHandler<InserirDesossaPecaCommand>,
        IHandler<AtualizarDesossaPecaCommand>,
        IHandler<EliminarDesossaPecaCommand>,
        IHandler<InserirDesossaCommand>,
        IHandler<EliminarDesossaCommand>
    {
        private IDesossaRepository _desossaRepostory;
        private IProdutoEstoqueRepository _produtoEstoqueRepository;
        private IBus _bus;

        public DesossaCommandHandler(IProdutoEstoqueRepository produtoEstoqueRepository, IDesossaRepository desossaRepository
            , IUnitOfWork uow
            , IBus bus
            , IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _desossaRepostory = desossaRepository;
            _produtoEstoqueRepository = produtoEstoqueRepository;
            _bus = bus;
        }

        #region Command

        /// <summary>
        /// Builds the template with one DesossaPecaCorte per message cut, each keeping the cut's
        /// percentage. message.Cortes must be assigned, since the command leaves it null by
        /// default.
        /// </summary>
        public void Handle(InserirDesossaPecaCommand message)
        {
            var peca = new DesossaPeca(message.Id, message.NomePeca, message.ProdutoId);
            peca.Cortes = new List<DesossaPecaCorte>();
            message.Cortes.ForEach(x => peca.Cortes.Add(new DesossaPecaCorte(peca.Id, x.ProdutoId, x.Porcentagem)));

            _desossaRepostory.Inserir(peca);

            if (Commit()) { }
            else
            {
                Rollback();
            }
        }

        public void Handle(EliminarDesossaPecaCommand message)
        {
            var peca = _desossaRepostory.RecuperarPorId(message.Id);
            // The piece goes through its own Eliminar and is saved with Atualizar, not removed
            // through a repository delete.
            peca.Eliminar();

            _desossaRepostory.Atualizar(peca);

            if (Commit()) { }
            else
            {
                Rollback();
            }
        }

        #region InserirDesossa
        public void Handle(InserirDesossaCommand message)
        {
            // Begins the transaction explicitly before any read; the template handlers commit
            // without this call.
            BeginTransaction();
            var peca = _desossaRepostory.RecuperarPorId(message.DesossaPecaId);

            // The cost basis is the piece product's stock row for the company in LoginCache.
            var estoquePeca = _produtoEstoqueRepository.RecuperarPorProdutoIdEmpresaId(peca.ProdutoId, LoginCache.Empresa.Id);

            var lancamento = new DRAMEREL.Domain.Global.Entities.Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

            var movimentacaoPecaCommand = new InserirMovimentacaoCommand(Guid.NewGuid(),
                MovimentacaoEstoqueGrupo.Factory.DesossaPecaId,
                EFiscalTipoOperacao.Saida,
                "SAIDA DE ESTOQUE DESOSSA",
                false
            );

            // The whole piece leaves stock at its weight and current stock cost.
            movimentacaoPecaCommand.Produtos.Add(
                new MovimentacaoProdutoCommand(peca.ProdutoId, message.PesoPeca, estoquePeca.PrecoCusto));

            _bus.SendCommand(movimentacaoPecaCommand);

            var movimentacaoCorteCommand = new InserirMovimentacaoCommand(Guid.NewGuid(),
                MovimentacaoEstoqueGrupo.Factory.DesossaCorteId,
                EFiscalTipoOperacao.Entrada,
                "ENTRADA DE ESTOQUE DESOSSA",
                true
            );

            message.Cortes.ForEach(x =>
            {
                // Each cut's cost is its share of the piece weight: for a 10 kg piece costing
                // 20.00, a 2.5 kg cut gives (2.5 / 10) * 20 = 5.00, rounded to 2 places with
                // Math.Round's default to-even midpoint rule. A PesoPeca of zero throws
                // DivideByZeroException once any cut is present.
                movimentacaoCorteCommand.Produtos.Add(
                    new MovimentacaoProdutoCommand(x.ProdutoId, x.Peso, Math.Round(((x.Peso / message.PesoPeca) * estoquePeca.PrecoCusto), 2)));
            });

            _bus.SendCommand(movimentacaoCorteCommand);

            // The lancamento id is the Desossa key, and both movement ids are kept so
            // EliminarDesossa can undo the stock changes.
            var desossa = new Desossa(lancamento.Id, message.DesossaPecaId, message.PesoPeca, movimentacaoPecaCommand.Id, movimentacaoCorteCommand.Id);
            desossa.Lancamento = lancamento;

            _desossaRepostory.Inserir(desossa);
            if (Commit()) { }
            else
            {
                Rollback();
            }
        }
        #endregion

        public void Handle(EliminarDesossaCommand message)
        {
            BeginTransaction();
            // Looks the run up by lancamento id, the key InserirDesossa gave it.
            var desossa = _desossaRepostory.RecuperarPorLancamentoId(message.LancamentoId);

            _desossaRepostory.EliminarDesossa(desossa);

            // Eliminates both movements recorded at insert time, reversing the piece exit and the
            // cuts' entry.
            _bus.SendCommand(new EliminarMovimentacaoCommand(desossa.MovimentacaoPecaId));
            _bus.SendCommand(new EliminarMovimentacaoCommand(desossa.MovimentacaoCorteId));

            if (Commit()) { }
            else
            {
                Rollback();
            }
        }
        #endregion

        public void Handle(AtualizarDesossaPecaCommand message)
        {
            var peca = _desossaRepostory.RecuperarPorId(message.Id);
            peca.AtualizarCampos(message.NomePeca, message.ProdutoId);

            // Reconciles cuts by ProdutoId in three passes: stored cuts whose product is absent
            // from the message are removed, matches get the new percentage, and message cuts with
            // no stored match are inserted. The third pass checks peca.Cortes, so a stored product
            // is never inserted again.
            peca.Cortes.Where(x => !message.Cortes.Select(c => c.ProdutoId).Contains(x.ProdutoId)).ToList().ForEach(x =>
            {
                _desossaRepostory.EliminarCorte(x);
            });
            peca.Cortes.Where(x => message.Cortes.Select(c => c.ProdutoId).Contains(x.ProdutoId)).ToList().ForEach(x =>
            {
                // If the message lists a product twice, only its first percentage is used here,
                // while an unmatched duplicated product is inserted once per entry.
                x.Porcentagem = message.Cortes.First(c => c.ProdutoId == x.ProdutoId).Porcentagem;
                _desossaRepostory.AtualizarCorte(x);
            });
            message.Cortes.Where(x => !peca.Cortes.Select(c => c.ProdutoId).Contains(x.ProdutoId)).ToList().ForEach(x =>
            {
                _desossaRepostory.InserirCorte(new DesossaPecaCorte(peca.Id, x.ProdutoId, x.Porcentagem));
            });

            _desossaRepostory.Atualizar(peca);

            if (Commit()) { }
            else
            {
                Rollback();
            }
        }
    }
}
