/*
 * Service-order operations built on top of sales: an order wraps a sale (Venda) plus a linked
 * ObjetoValor, and it receives status events. Inserir nests the sale command inside a single
 * InserirOrdemServicoCommand. Atualizar sends two separate commands: the object-value change
 * first, then the sale edit. Reads combine the order from IOrdemServicoRepository with the sale
 * loaded through IVendaApplicationService.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleOrdemServico;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.ControleOrdemServico.Enums;

namespace DRAMEREL.ApplicationService.Services.ControleOrdemServico
{
    public class OrdemServicoApplicationService : BaseApplicationService, IOrdemServicoApplicationService
    {
        private IVendaApplicationService _vendaApplicationService;
        private IOrdemServicoRepository _ordemServicoRepository;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IMapper _mapper;
        private IBus _bus;

        public OrdemServicoApplicationService(
            IVendaApplicationService vendaApplicationService,
            IOrdemServicoRepository ordemServicoRepository,
            IDomainNotificationHandler<DomainNotification> notifications,
            IMapper mapper,
            IBus bus)
        {
            _vendaApplicationService = vendaApplicationService;
            _ordemServicoRepository = ordemServicoRepository;
            _notifications = notifications;
            _mapper = mapper;
            _bus = bus;
        }

        /// <summary>
        /// Edits an order by editing its sale. os.Venda is mapped to EditarVendaCommand, and its
        /// products are rebuilt, each with a new Guid and the sale command's Id as parent, so the
        /// command holds the full item list.
        /// </summary>
        public void Atualizar(OrdemServicoViewModel os)
        {
            var ordemServico = _mapper.Map<EditarVendaCommand>(os.Venda);

            foreach (var produto in os.Venda.Produtos)
            {
                ordemServico.AdicionarProduto(new VendaItemCommand(
                    Guid.NewGuid(),
                    produto.ProdutoId,
                    ordemServico.Id,
                    produto.FuncionarioId,
                    produto.Quantidade,
                    produto.Preco,
                    produto.TotalBruto,
                    produto.TotalDesconto,
                    produto.TotalAcrescimo,
                    produto.TotalLiquido,
                    produto.Tributo,
                    produto.IcmsAliquota,
                    produto.PisCofinsCst,
                    produto.ComandaId,
                    produto.ComandaItemId,
                    produto.PrecoCusto,
                    produto.Observacao,
                    produto.FatorEstoqueUnitario));
            }

            // The delivery address is set only when the view model has one; otherwise
            // EnderecoEntrega stays as the mapping from os.Venda produced it.
            if (os.Venda.Entrega != null)
            {
                ordemServico.EnderecoEntrega = new VendaEntregaCommand(os.Venda.Entrega.Logradouro, 
                                                                       os.Venda.Entrega.Numero,
                                                                       os.Venda.Entrega.Complemento,
                                                                       os.Venda.Entrega.Bairro,
                                                                       os.Venda.Entrega.CidadeId, 
                                                                       os.Venda.Entrega.Cep, 
                                                                       os.Venda.Entrega.ValorEntrega, 
                                                                       os.Venda.Entrega.Telefone, 
                                                                       os.Venda.Entrega.Observacao);
            }

            // The object-value link is changed by its own command keyed by os.Id. os.ObjetoValor
            // must be non-null because its fields are read.
            var osCommand = new AlterarOrdemServicoObjetoValorCommand(os.Id);
            osCommand.ObjetoValor = new OrdemServicoObjetoValorCommand(os.ObjetoValor.ObjetoValorId, os.ObjetoValor.Observacao);

            // The two commands are sent in this order, with nothing checked between them.
            _bus.SendCommand(osCommand);
            _bus.SendCommand(ordemServico);
        }

        public List<OrdemServicoConsultaViewModel> Consulta(OrdemServicoConsultaFiltroViewModel filtro)
        {
            // Both the filter and the result rows are converted with AutoMapper. No date widening
            // is done here, unlike the budget query.
            var filtroCommand = _mapper.Map<OrdemServicoConsultaFiltroCommand>(filtro);
            return _mapper.Map<List<OrdemServicoConsultaViewModel>>(_ordemServicoRepository.Consulta(filtroCommand));
        }

        public void Eliminar(Guid ordemServicoId)
        {
            _bus.SendCommand(new EliminarOrdemServicoCommand(ordemServicoId));
        }

        /// <summary>
        /// Creates an order in Pendente status around a new sale. The sale command is mapped from
        /// os.Venda and marked by AlterarParaOrdemServico, then nested in the order command, so one
        /// command carries the order, sale, items and object value.
        /// </summary>
        public void Inserir(OrdemServicoViewModel os)
        {
            var ordemServicoCommand = new InserirOrdemServicoCommand(os.Id, EStatusOrdemServico.Pendente, "");

            var venda = _mapper.Map<InserirVendaCommand>(os.Venda);
            venda.AlterarParaOrdemServico();

            // Each product gets a fresh item Guid and the sale command's Id as its parent.
            foreach (var produto in os.Venda.Produtos)
            {
                venda.AdicionarProduto(new VendaItemCommand(
                        Guid.NewGuid(),
                        produto.ProdutoId,
                        venda.Id,
                        produto.FuncionarioId,
                        produto.Quantidade,
                        produto.Preco,
                        produto.TotalBruto,
                        produto.TotalDesconto,
                        produto.TotalAcrescimo,
                        produto.TotalLiquido,
                        produto.Tributo,
                        produto.IcmsAliquota,
                        produto.PisCofinsCst,
                        produto.ComandaId,
                        produto.ComandaItemId,
                        produto.PrecoCusto,
                        produto.Observacao,
                        produto.FatorEstoqueUnitario));
            }

            ordemServicoCommand.Venda = venda;
            ordemServicoCommand.ObjetoValor = new OrdemServicoObjetoValorCommand(os.ObjetoValor.ObjetoValorId, os.ObjetoValor.Observacao);

            _bus.SendCommand(ordemServicoCommand);
        }

        public void InserirEvento(OrdemServicoEventoViewModel evento)
        {
            // Carries the order, the new status id, a note and an expected completion time; the
            // status id is not checked here.
            _bus.SendCommand(new InserirOrdemServicoEventoCommand(evento.OrdemServicoId, evento.OrdemServicoStatusId, evento.Observacao, evento.PrevisaoConclusao));
        }

        public OrdemServicoViewModel ObterPorId(Guid ordemServicoId)
        {
            // Returns null when the order does not exist, before any sale lookup. Otherwise the
            // sale view model comes from the sale service via the order's VendaId.
            var ordemServico = _ordemServicoRepository.RecuperarPorId(ordemServicoId);
            if (ordemServico == null)
                return null;

            var venda = _vendaApplicationService.RetornaVendaPorId(ordemServico.VendaId);
            // Only the first linked object value is used. With none, an empty
            // OrdemServicoObjetoValorViewModel is returned, so ObjetoValor in the result is never
            // null.
            var objetoValor = ordemServico.ObjetosValores.FirstOrDefault();

            var ordemServicoObjetoValorViewModel = new OrdemServicoObjetoValorViewModel();
            if (objetoValor != null)
            {
                ordemServicoObjetoValorViewModel = new OrdemServicoObjetoValorViewModel()
                {
                    ObjetoValorId = objetoValor.ObjetoValorId,
                    Observacao = objetoValor.Observacao    
                };
            }

            return new OrdemServicoViewModel()
            {
                Id = ordemServicoId,
                Venda = venda,
                ObjetoValor = ordemServicoObjetoValorViewModel
            };
        }
    }
}
