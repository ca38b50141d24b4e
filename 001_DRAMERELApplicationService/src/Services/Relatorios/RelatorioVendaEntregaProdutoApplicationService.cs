/*
 * Produces the delivered-products report. The filter is mapped to
 * RelatorioEntregaProdutoFiltroCommand, IVendaRepository runs the query, and the result is mapped
 * to RelatorioEntregaProdutoViewModel rows.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Relatorios;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Pedido.Commands.RelatorioCommands;
using DRAMEREL.Domain.Pedido.Repositories;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Relatorios
{
    public class RelatorioVendaEntregaProdutoApplicationService : IRelatorioVendaEntregaProdutoApplicationService
    {
        private IMapper _mapper;
        private IVendaRepository _vendaRepository;

        public RelatorioVendaEntregaProdutoApplicationService(IMapper mapper, IVendaRepository vendaRepository)
        {
            _mapper = mapper;
            _vendaRepository = vendaRepository;
        }

        public List<RelatorioEntregaProdutoViewModel> Relatorio(RelatorioEntregaProdutoFiltroViewModel filtro)
        {
            // Unlike the sales summary, the filter command here comes from AutoMapper, so it
            // carries whatever fields the mapping copies.
            var entregas = _vendaRepository.RelatorioEntregaProduto(_mapper.Map<RelatorioEntregaProdutoFiltroCommand>(filtro));
            return _mapper.Map<List<RelatorioEntregaProdutoViewModel>>(entregas);
        }
    }
}
