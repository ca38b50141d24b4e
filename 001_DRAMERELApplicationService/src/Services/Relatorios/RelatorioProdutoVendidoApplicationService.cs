/*
 * Produces the sold-products report by mapping the caller's filter to
 * RelatorioProdutoVendidoFiltroCommand, passing it to IVendaRepository and mapping the returned
 * rows to report view models.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Relatorios;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Pedido.Commands.RelatorioCommands;
using DRAMEREL.Domain.Pedido.Repositories;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Relatorios
{
    public class RelatorioProdutoVendidoApplicationService : IRelatorioProdutoVendidoApplicationService
    {
        private IVendaRepository _vendaRepository;
        private IMapper _mapper;

        public RelatorioProdutoVendidoApplicationService(IVendaRepository vendaRepository, IMapper mapper)
        {
            _vendaRepository = vendaRepository;
            _mapper = mapper;
        }

        public List<RelatorioProdutoVendidoViewModel> RelatorioProdutosVendidos(RelatorioProdutoVendidoFiltroViewModel filtro)
        {
            // The command is a query argument only; nothing goes on a bus, and the rows reach the
            // caller unchanged apart from the mapping.
            var vendas = _vendaRepository.RelatorioProdutoVendidos(_mapper.Map<RelatorioProdutoVendidoFiltroCommand>(filtro));
            return _mapper.Map<List<RelatorioProdutoVendidoViewModel>>(vendas);
        }
    }
}
