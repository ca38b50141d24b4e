/*
 * Serves marketplace registrations and marketplace sales. Changes are built into commands, mostly
 * by AutoMapper, and sent on the bus without returning anything. Queries read the marketplace,
 * sale and client repositories and map their results into view models. ObterVendaPorId assembles
 * one sale by hand from the sale, its client, its items and its payments, dropping fee and
 * commission entries from the payments. Consulta and AlterarVenda share one row type, so a row
 * from the query can be passed back as a change.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleMarketplace;
using DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceCommands;
using DRAMEREL.Domain.ControleMarketPlace.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Pedido.Repositories;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.ControleMarketPlace
{
    public class MarketPlaceApplicationService : IMarketPlaceApplicationService
    {
        private IMarketPlaceRepository _marketPlaceRepository;
        private IVendaRepository _vendaRepository;
        private IClienteRepository _clienteRepository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        public MarketPlaceApplicationService(IMarketPlaceRepository marketPlaceRepository, IVendaRepository vendaRepository, IClienteRepository clienteRepository, IBus bus, IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _marketPlaceRepository = marketPlaceRepository;
            _vendaRepository = vendaRepository;
            _clienteRepository = clienteRepository;
            _bus = bus;
            _mapper = mapper;
            _notifications = notifications;
        }

        public void Atualizar(MarketPlaceViewModel marketPlace)
        {
            // The command's fields come from the AutoMapper profile for this view model, so a new
            // field must be mapped there to reach the handler; Inserir works the same way.
            _bus.SendCommand(_mapper.Map<AtualizarMarketPlaceCommand>(marketPlace));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarMarketPlaceCommand(id));
        }

        public void Inserir(MarketPlaceViewModel marketPlace)
        {
            _bus.SendCommand(_mapper.Map<InserirMarketPlaceCommand>(marketPlace));
        }

        public MarketPlaceViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<MarketPlaceViewModel>(_marketPlaceRepository.RecuperarPorId(id));
        }

        public List<MarketPlaceViewModel> Procurar(string conta)
        {
            // The text conta is used as the name to search marketplaces by.
            return _mapper.Map<List<MarketPlaceViewModel>>(_marketPlaceRepository.ProcurarPorNome(conta));
        }
        /// <summary>
        /// idVenda is the id of a marketplace sale as Consulta lists it (VendaId, as text). Null
        /// when the text is no id or the sale is not a marketplace sale. Payments are read from
        /// the sale's effectuation, so a sale not yet effectuated has none; the fee and commission
        /// entries the sale adds to its receivable are no payments and are left out.
        /// </summary>
        public VendaMarketplaceViewModel ObterVendaPorId(string idVenda)
        {
            // Text that is not a Guid ends here with null before any repository is read.
            if (!Guid.TryParse(idVenda, out var vendaId)) return null;

            var venda = _vendaRepository.BuscarPorId(vendaId);
            if (venda == null || venda.VendaMarketPlace == null) return null;

            // A missing client leaves Cliente null in the result instead of failing the call.
            var cliente = _clienteRepository.RecuperarPorId(venda.ClienteId);
            var pagamentos = _vendaRepository.PagamentosVendaPorIds(new List<Guid> { vendaId }).ToList();
            // Each Remove takes out only the first payment whose amount equals the total, and a
            // miss leaves the list as it is. With payments of 100, 5 and 5 and both totals at 5,
            // the two calls remove both 5 entries and 100 stays.
            pagamentos.Remove(pagamentos.FirstOrDefault(x => x.Valor == venda.VendaMarketPlace.TotalTaxa));
            pagamentos.Remove(pagamentos.FirstOrDefault(x => x.Valor == venda.VendaMarketPlace.TotalComissao));

            return new VendaMarketplaceViewModel
            {
                Id = venda.Id.ToString(),
                DataVenda = venda.Lancamento.DataLancamento,
                Cliente = cliente == null ? null : new ClienteVendaMarketplaceViewModel
                {
                    Id = cliente.Id.ToString(),
                    Nome = cliente.Pessoa.Nome,
                    CpfCnpj = cliente.Pessoa.CpfCnpj?.Documento,
                    Email = cliente.Pessoa.Email,
                    Telefone = cliente.Pessoa.Telefone
                },
                Itens = _vendaRepository.ItensVendaPorId(vendaId).Select(x => new VendaItemMarketplaceViewModel
                {
                    Id = x.Id.ToString(),
                    Sku = x.Sku,
                    NomeProduto = x.NomeProduto,
                    Quantidade = x.Quantidade,
                    Preco = x.Preco,
                    Total = x.TotalLiquido
                }).ToList(),
                Pagamento = pagamentos.Select(x =>
                {
                    // Only the first card entry of a payment supplies Nsu and Parcela; a payment
                    // without cards leaves cartao null.
                    var cartao = x.FinanceiroValorCartoes?.FirstOrDefault();
                    // int.TryParse writes 0 for null or non-numeric text, so such an Nsu becomes 0
                    // and such a Parcela becomes 0 before the rule below.
                    int.TryParse(cartao?.Nsu, out var nsu);
                    int.TryParse(cartao?.Parcela, out var parcelas);
                    // A Parcelas of 0 is shown as 1. A payment with Parcela "3" shows 3, while one
                    // without a card or with unreadable text shows a single instalment.
                    return new PagamentoMarketplaceViewModel
                    {
                        Id = x.Id.ToString(),
                        FormaPagamento = x.ValorEspecie,
                        Valor = x.Valor,
                        Nsu = nsu,
                        Parcelas = parcelas == 0 ? 1 : parcelas
                    };
                }).ToList()
            };
        }

        public List<VendaMarketPlaceConsultaViewModel> Consulta(VendasMarketPlaceFiltroViewModel filtro)
        {
           // The filter view model is first mapped to the domain filter command, the repository
           // runs the query with it, and its result is mapped back to consultation rows.
           return _mapper.Map<List<VendaMarketPlaceConsultaViewModel>>(_marketPlaceRepository.Consultar(_mapper.Map<DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceConsultaCommand.VendaMarketPlaceConsultaFiltroCommand>(filtro)));
        }
        public void AlterarVenda(VendaMarketPlaceConsultaViewModel venda)
        {
            // Takes the same row type that Consulta returns, maps it to a change command and sends
            // it on the bus.
            _bus.SendCommand(_mapper.Map<AlterarVendaMarketplaceCommand>(venda));
        }
    }
}
