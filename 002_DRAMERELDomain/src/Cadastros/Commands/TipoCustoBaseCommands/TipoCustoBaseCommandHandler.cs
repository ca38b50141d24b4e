/*
 * Handles insert, update and delete of base cost types. On update, it cascades a cost change to
 * each stock record returned for the type. A change in cost or reference cost opens a transaction
 * and records a Lancamento for the logged-in user and company. It then recomputes cost, profit and
 * both sale prices per stock, logs the price alterations and saves each stock, all before the
 * single Commit at the end. The repricing formula depends on LoginCache.Empresa.Zalreto. Delete is
 * refused while any product references the type.
 */
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Global.Repositories;
using DRAMEREL.Domain.Interfaces;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.TipoCustoBaseCommands
{
    public class TipoCustoBaseCommandHandler : CommandHandler, IHandler<InserirTipoCustoBaseCommand>, IHandler<AlterarTipoCustoBaseCommand>, IHandler<EliminarTipoCustoBaseCommand>
    {
        ITipoCustoBaseRepository _repository;
        IProdutoRepository _produtoRepository;
        ILancamentoRepository _lancamentoRepository;
        IBus _bus;
        IProdutoEstoqueRepository _produtoEstoqueRepository;

        public TipoCustoBaseCommandHandler(
            IProdutoEstoqueRepository produtoEstoqueRepository,
            ILancamentoRepository lancamentoRepository,
            IProdutoRepository produtoRepository,
            ITipoCustoBaseRepository repository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            this._produtoEstoqueRepository = produtoEstoqueRepository;
            this._lancamentoRepository = lancamentoRepository;
            this._produtoRepository = produtoRepository;
            this._repository = repository;
            this._bus = bus;
        }

        public void Handle(EliminarTipoCustoBaseCommand message)
        {
            // Delete is refused with a notification while any product references this cost type,
            // and nothing is committed.
            if (_repository.TemProdutoComTipoCustoBaseId(message.Id))
            {
                this._bus.RaiseEvent(new DomainNotification("Erro", "Não é possível eliminar o custo base, ele está relacionado a cadastros de produtos."));
                return;
            }
            var tipoCustoBase = _repository.RecuperarPorId(message.Id);
            _repository.Eliminar(tipoCustoBase);
            if (!Commit())
            {
                this.Rollback();
            }
        }

        public void Handle(AlterarTipoCustoBaseCommand message)
        {
            // Name and abbreviation are always applied. The cost fields are applied only inside
            // the change branch below.
            var tipoCustoBase = _repository.RecuperarPorId(message.Id);
            tipoCustoBase.AlterarNomeCusto(message.NomeCusto);
            tipoCustoBase.AlterarSigla(message.Sigla);

            if (message.ValorCusto != tipoCustoBase.ValorCusto
                || message.CustoReferencia != tipoCustoBase.CustoReferencia)
            {
                // The transaction and the Lancamento exist only when a cost value changed. Every
                // alteration logged below is tagged with lancamento.Id.
                this.BeginTransaction();
                var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);
                _lancamentoRepository.Inserir(lancamento);
                bool manterPrecoVenda =  message.ManterPrecoVenda;
                // This override reads tipoCustoBase.CustoReferencia before AlterarCustoReferencia
                // replaces it, so this comparison must stay above that call.
                if (LoginCache.Empresa.Zalreto)
                {
                    //Nesse caso, sempre altera o preço de venda, a não ser que o custo referencia não esteja alterado
                    manterPrecoVenda = message.CustoReferencia == tipoCustoBase.CustoReferencia;
                }

                // The new cost values are stored on the type before the loop, but the loop reads
                // message.ValorCusto and message.CustoReferencia directly.
                tipoCustoBase.AlterarValorCusto(message.ValorCusto);
                tipoCustoBase.AlterarCustoReferencia(message.CustoReferencia);
                
                var estoques = _produtoRepository.RecuperarEstoquesPorTipoCustoBaseId(tipoCustoBase.Id);
                decimal custo = 0;
                decimal lucro = 0;
                decimal precoVendaVista = 0;
                decimal precoVendaPrazo = 0;
                foreach (ProdutoEstoque estoque in estoques)
                {
                    // Example: CustoBase 2 and ValorCusto 5 give custo 10.
                    custo = estoque.Produto.CustoBase * message.ValorCusto;

                    if (!LoginCache.Empresa.Zalreto)
                    {
                        // Keeping the price: with custo 10 and PrecoVendaVista 15, lucro becomes
                        // (15-10)/10*100 = 50, left unrounded. When custo is 0, the old lucro is
                        // kept to avoid dividing by zero.
                        if (manterPrecoVenda)
                        {
                            // Mantem preço de venda a vista e altera lucro
                            lucro = custo == 0 ? estoque.Lucro : (estoque.PrecoVendaVista - custo) / custo * 100;
                            precoVendaVista = estoque.PrecoVendaVista;
                            precoVendaPrazo = estoque.PrecoVendaPrazo;
                        }
                        else
                        {
                            // Altera preço de venda a vista mantendo o lucro
                            lucro = estoque.Lucro;
                            // Keeping the profit: with lucro 50 and a new custo of 12, the cash
                            // price becomes 18.00.
                            precoVendaVista = Math.Round(custo * (1 + lucro / 100), 2);
                            // The installment price keeps its old gap over the cash price. For
                            // example, an old 15 and 16.50 give 18 + 1.5 = 19.50.
                            precoVendaPrazo = Math.Round(precoVendaVista + (estoque.PrecoVendaPrazo - estoque.PrecoVendaVista), 2);
                        }
                    } else
                    {
                        //Lucro só muda quando altera preço de venda ou custo referencia
                        if (!manterPrecoVenda)
                        {
                            //custo referencia será quantidade de caixa que contém
                            var qtdPorcentoCusto = decimal.Parse(estoque.Produto.CodigoReferencia.Substring(1).Replace(".", ","));
                            // Altera preço de venda, mantendo porcentagem do custo referencia
                            precoVendaVista = Math.Round(message.CustoReferencia * qtdPorcentoCusto, 2);
                            // In the Zalreto branch, CodigoReferencia loses its first character
                            // and has dots turned into commas. It is then parsed with
                            // decimal.Parse under the current culture. For example, 1.5 read as
                            // 1,5 with CustoReferencia 20 gives 30.00 for both prices.
                            precoVendaPrazo = precoVendaVista;                          
                        } else
                        {
                            precoVendaVista = estoque.PrecoVendaVista;
                            precoVendaPrazo = estoque.PrecoVendaPrazo;
                        }
                        // Zalreto profit is derived from whichever price was chosen and rounded to
                        // two places. The old lucro is kept when custo is 0.
                        lucro = custo == 0 ? estoque.Lucro : Math.Round((precoVendaVista - custo) / custo * 100, 2);
                    }

                    // PrecoCompra is passed unchanged. When AtualizarCusto returns true, each
                    // entry in estoque.AlteracoesCustos is persisted. The stock itself is updated
                    // in either case.
                    if (estoque.AtualizarCusto(lancamento.Id, EOrigemAlteracaoPreco.TipoCustoBase, estoque.PrecoCompra, custo, lucro, precoVendaVista, precoVendaPrazo))
                    {                        
                        foreach (var alteracao in estoque.AlteracoesCustos)
                        {
                            _produtoEstoqueRepository.InserirAlteracaoCusto(alteracao);
                        }
                    }

                    _produtoRepository.AtualizarEstoque(estoque);
                }
            }

            // This runs on every path, so a change to the name or abbreviation alone is still
            // saved without the transaction or Lancamento above.
            _repository.Alterar(tipoCustoBase);
            if (!Commit())
            {
                this.Rollback();
            }
        }

        public void Handle(InserirTipoCustoBaseCommand message)
        {
            var tipoCustoBase = new TipoCustoBase(message.Id, message.NomeCusto, message.Sigla, message.ValorCusto, message.CustoReferencia);
            _repository.Inserir(tipoCustoBase);
            if (!Commit())
            {
                this.Rollback();
            }
        }
    }
}
