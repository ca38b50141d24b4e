/*
 * Writes go out as bus commands. A movement maps straight from its view model, a removal wraps the
 * id, and a stock adjustment builds its command from the product line plus the logged-in company's
 * id. Reads go through the repositories and come back mapped: the per-company stock, the filtered
 * movement search and the products of one movement. Nothing here checks a handler's outcome;
 * refusals surface as notifications on the bus.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Movimentacao.Repositories;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Movimentacao
{
    /// <summary>
    /// Movements and stock adjustments become bus commands; searches and the current stock read the
    /// repositories of the logged-in company and map the result to view models.
    /// </summary>
    public class MovimentacaoEstoqueApplicationService : BaseApplicationService, IMovimentacaoEstoqueApplicationService
    {
        /// <summary>
        /// Backs the filtered search and the product list of a single movement.
        /// </summary>
        IMovimentacaoEstoqueRepository _movimentacaoEstoqueRepository;
        /// <summary>
        /// Used only for the per-company stock lines that EstoqueAtual returns.
        /// </summary>
        IProdutoRepository _produtoRepository;
        IMapper _mapper;

        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public MovimentacaoEstoqueApplicationService(IMovimentacaoEstoqueRepository movimentacaoEstoqueRepository, IProdutoRepository produtoRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _movimentacaoEstoqueRepository = movimentacaoEstoqueRepository;
            _produtoRepository = produtoRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Inserir(MovimentacaoEstoqueViewModel movimentacao)
        {
            var command = _mapper.Map<InserirMovimentacaoCommand>(movimentacao);
            // The profile must map MovimentacaoEstoqueViewModel to InserirMovimentacaoCommand; the
            // command is sent without any check here.
            _bus.SendCommand(command);
        }

        /// <summary>
        /// Sets the product's stock in the logged-in company to the quantity of the line.
        /// </summary>
        public void AtualizarEstoque(MovimentacaoEstoqueProdutoViewModel produto)
        {
            // The company id is taken from LoginCache, not from the line. So the adjustment always
            // applies to the company of the current session, whatever company the caller has in
            // view.
            _bus.SendCommand(new AjustarEstoqueProdutoEstoqueCommand(produto.ProdutoId, LoginCache.Empresa.Id, produto.Quantidade));
        }

        /// <summary>
        /// One line per product of the logged-in company, valued at its cost.
        /// </summary>
        public List<MovimentacaoEstoqueProdutoViewModel> EstoqueAtual()
        {
            // The repository is filtered by the session's company. Another company's products
            // never appear, even when they share a product id.
            return _mapper.Map<List<MovimentacaoEstoqueProdutoViewModel>>(_produtoRepository.RecuperarEstoquesPorEmpresaId(LoginCache.Empresa.Id));
        }

        public List<MovimentacaoConsultaViewModel> RetornarConsultaPorFiltro(MovimentacaoConsultaFiltroViewModel filtro)
        {
            // The filter passes through the mapper twice: first into the command shape that the
            // repository search takes, then the rows back into view models. Both maps must exist
            // in the profile.
            return _mapper.Map<List<MovimentacaoConsultaViewModel>>(_movimentacaoEstoqueRepository.ConsultaPorFiltro(_mapper.Map<MovimentacaoConsultaFiltroCommand>(filtro)));
        }

        public void Eliminar(Guid movimentacaoId)
        {
            // Only the id is sent; the handler looks up the movement and decides whether it may be
            // removed.
            _bus.SendCommand(new EliminarMovimentacaoCommand(movimentacaoId));
        }

        public List<ProdutoVisualizaViewModel> RecuperarProdutosDaMovimentacaoPorId(Guid movimentacaoId)
        {
            return _mapper.Map<List<ProdutoVisualizaViewModel>>(_movimentacaoEstoqueRepository.RecuperarProdutosDaMovimentacaoId(movimentacaoId));
        }
    }
}
