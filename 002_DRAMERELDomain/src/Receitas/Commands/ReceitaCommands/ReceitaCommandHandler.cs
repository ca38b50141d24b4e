/*
 * Handles recipe upkeep and production runs. Insert and update build a Receita from the command
 * and stop with validation notifications when it is invalid. Otherwise they write through the
 * recipe repository and commit, rolling back when the commit fails. A production run scales each
 * ingredient by the batch count, prices it at the product's cost for the company and derives the
 * produced item's unit cost from the total. It then sends two stock movement commands, ingredients
 * out and product in, whose ids the Producao keeps so EliminarProducaoCommand can eliminate them.
 */
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.Receitas.Entities;
using DRAMEREL.Domain.Receitas.Enums;
using DRAMEREL.Domain.Receitas.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Domain.Receitas.Commands.ReceitaCommands
{
    public class ReceitaCommandHandler : CommandHandler,
        IHandler<InserirReceitaCommand>,
        IHandler<AtualizarReceitaCommand>,
        IHandler<EliminarReceitaCommand>,
        IHandler<InserirProducaoCommand>,
        IHandler<EliminarProducaoCommand>
    {
        private IReceitaRepository _receitaRepository;
        private IProdutoRepository _produtoRepository;
        private IBus _bus;

        public ReceitaCommandHandler(IReceitaRepository receitaRepository
            , IProdutoRepository produtoRepository
            , IUnitOfWork uow
            , IBus bus
            , IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _produtoRepository = produtoRepository;
            _receitaRepository = receitaRepository;
            _bus = bus;
        }

        #region Command

        public void Handle(InserirReceitaCommand message)
        {
            var receita = new Receita(message.Id, message.NomeReceita, message.ProdutoId, message.QuantidadeUnidade);
            receita.Ingredientes = new List<ReceitaIngrediente>();
            message.Ingredientes.ForEach(x =>
            {
                // Ingredients keep the ids given in the command; later updates match on these ids.
                receita.Ingredientes.Add(new ReceitaIngrediente(x.Id, receita.Id, x.ProdutoId, x.Quantidade, x.TipoIngrediente));
            });

            // An invalid recipe returns before the repository is touched, leaving only the
            // notifications raised by ReceitaValida.
            if (!ReceitaValida(receita))
                return;

            _receitaRepository.Inserir(receita);

            if (Commit()) { }
            else
            {
                Rollback();
            }
        }

        /// <summary>
        /// Returns true when EhValido passes; otherwise hands the entity's ValidationResult to
        /// NotificarValidacoesErro and returns false.
        /// </summary>
        private bool ReceitaValida(Receita receita)
        {
            if (receita.EhValido())
                return true;

            NotificarValidacoesErro(receita.ValidationResult);
            return false;
        }

        public void Handle(AtualizarReceitaCommand message)
        {
            // Original ingredients are read before anything changes. The Receita is rebuilt from
            // the message without an ingredient list, so validation sees only its header fields.
            var ingredientesOriginais = _receitaRepository.RecuperarIngredientesPorReceitaId(message.Id);
            var receita = new Receita(message.Id, message.NomeReceita, message.ProdutoId, message.QuantidadeUnidade);

            if (!ReceitaValida(receita))
                return;

            // Matches ingredients by Id: stored ids are updated, unknown ids are inserted, and
            // stored ids missing from the message are deleted. An existing ingredient sent with a
            // new id is therefore deleted and inserted again.
            message.Ingredientes.Where(x => ingredientesOriginais.Select(i => i.Id).Contains(x.Id)).ToList().ForEach(x =>
            {
                _receitaRepository.AtualizarIngrediente(new ReceitaIngrediente(x.Id, receita.Id, x.ProdutoId, x.Quantidade, x.TipoIngrediente));
            });
            message.Ingredientes.Where(x => !ingredientesOriginais.Select(i => i.Id).Contains(x.Id)).ToList().ForEach(x =>
            {
                _receitaRepository.InserirIngrediente(new ReceitaIngrediente(x.Id, receita.Id, x.ProdutoId, x.Quantidade, x.TipoIngrediente));
            });
            ingredientesOriginais.Where(x => !message.Ingredientes.Select(i => i.Id).Contains(x.Id)).ToList().ForEach(x =>
            {
                _receitaRepository.EliminarIngrediente(x);
            });

            _receitaRepository.Atualizar(receita);

            if (Commit()) { }
            else
            {
                Rollback();
            }
        }

        public void Handle(EliminarReceitaCommand message)
        {
            var receita = _receitaRepository.RecuperarPorId(message.ReceitaId);

            _receitaRepository.Eliminar(receita);

            if (Commit()) { }
            else
            {
                Rollback();
            }
        }

        public void Handle(InserirProducaoCommand message)
        {
            /**
              * Operação no estoque
              * 
              * OUT - Ingredientes
              * IN - Produto Producao
              * 
             **/
            var receita = _receitaRepository.RecuperarPorId(message.ReceitaId);

            // UsuarioId and EmpresaId are nullable; .Value throws InvalidOperationException when
            // either is missing.
            var lancamento = new DRAMEREL.Domain.Global.Entities.Lancamento(Guid.NewGuid(), message.UsuarioId.Value, message.EmpresaId.Value, DateTime.Now);

            var movimentacaoProducaoCommand = new InserirMovimentacaoCommand(Guid.NewGuid(),
                MovimentacaoEstoqueGrupo.Factory.ProducaoId,
                EFiscalTipoOperacao.Entrada,
                "",
                true
                );
            var movimentacaoProducaoIngredienteCommand = new InserirMovimentacaoCommand(Guid.NewGuid(),
                MovimentacaoEstoqueGrupo.Factory.ProducaoIngredienteId,
                EFiscalTipoOperacao.Saida,
                "",
                false
                );
            receita.Ingredientes.ToList().ForEach(x =>
            {
                // Each ingredient's recipe quantity is multiplied by message.Quantidade and priced
                // at the product's PrecoCusto for the company, with one repository lookup per
                // ingredient.
                movimentacaoProducaoIngredienteCommand.Produtos.Add(
                    new MovimentacaoProdutoCommand(x.ProdutoId, x.Quantidade * message.Quantidade, PrecoCusto(x.ProdutoId, message.EmpresaId.Value)));
            });

            // Unit cost is the ingredients' total value over QuantidadeProduzida: 2 kg at 3.00 and
            // 1 kg at 4.00 with Quantidade 5 give 10*3 + 5*4 = 50, so 25 units cost 2.00 each. The
            // result is not rounded, and a zero QuantidadeProduzida throws DivideByZeroException.
            var precoCusto = movimentacaoProducaoIngredienteCommand.Produtos.Sum(x => x.Quantidade * x.Preco) / message.QuantidadeProduzida;

            movimentacaoProducaoCommand.Produtos.Add(
                new MovimentacaoProdutoCommand(receita.ProdutoId, message.QuantidadeProduzida, precoCusto));

            // The transaction begins only after all reads and cost figures are done.
            BeginTransaction();
            // The stored production cost is the sum of Total over the ingredient movement lines.
            var producao = new Producao(Guid.NewGuid(), lancamento.Id, message.ReceitaId, message.Quantidade, message.QuantidadeProduzida, movimentacaoProducaoIngredienteCommand.Produtos.Sum(x => x.Total),
                movimentacaoProducaoCommand.Id, movimentacaoProducaoIngredienteCommand.Id);
            producao.Lancamento = lancamento;

            _bus.SendCommand(movimentacaoProducaoCommand);
            _bus.SendCommand(movimentacaoProducaoIngredienteCommand);

            _receitaRepository.InserirProducao(producao);

            if (Commit()) { }
            else
            {
                Rollback();
            }
        }

        /// <summary>
        /// Reads PrecoCusto through the product lookup for that company.
        /// </summary>
        private decimal PrecoCusto(Guid produtoId, Byte empresaId)
        {
            return _produtoRepository.ProcurarPorId(produtoId, empresaId).PrecoCusto;
        }

        public void Handle(EliminarProducaoCommand message)
        {
            var producao = _receitaRepository.RecuperarProducaoPorId(message.ProducaoId);
            BeginTransaction();

            _receitaRepository.EliminarProducao(producao);
            // Eliminates both movements recorded when the production was inserted, undoing its
            // stock effect.
            _bus.SendCommand(new EliminarMovimentacaoCommand(producao.MovimentacaoProducaoId));
            _bus.SendCommand(new EliminarMovimentacaoCommand(producao.MovimentacaoIngredienteId));

            if (Commit()) { }
            else
            {
                Rollback();
            }
        }
        #endregion
    }
}
