/*
 * Builds a price table for the products the repository returns for a filter. Each product's prices
 * come from the logged-in company's stock and are raised by a percentage, and the rows are sorted
 * by product name.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.RelatorioTabelaPreco;
using DRAMEREL.ApplicationService.ViewModels.RelatorioTabelaPreco;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.RelatorioTabelaPreco
{
    public class RelatorioTabelaPrecoApplicationService : BaseApplicationService, IRelatorioTabelaPrecoApplicationService
    {
        private IMapper _mapper;
        private IProdutoRepository _produtoRepository;

        public RelatorioTabelaPrecoApplicationService(IMapper mapper, IProdutoRepository produtoRepository)
        {
            _mapper = mapper;
            _produtoRepository = produtoRepository;
        }

        public List<ProdutoPrecoViewModel> MontarTabelaPreco(TabelaPrecoFiltroViewModel filtro)
        {
            // The filter is mapped to TabelaPrecoFiltroCommand and used only as the repository
            // query argument; the ordering by NomeProduto is applied to the rows already returned.
            var produtos = _produtoRepository.RelatorioTabelaPreco(_mapper.Map<TabelaPrecoFiltroCommand>(filtro));
            // Turns the percentage into a multiplier. With a decimal Acrescimo of 10 it is 1.10,
            // so a stock price of 20 becomes 22; an Acrescimo of 0 leaves prices unchanged.
            decimal acrescimo = 1 + (filtro.Acrescimo / 100);
            // The price comes from the stock row of the company logged in. A product without such
            // a row gets a price of zero.
            return produtos.Select(x => new ProdutoPrecoViewModel()
            {
                Id = x.Id,
                CodigoBarra = x.CodigoBarra,
                NomeProduto = x.NomeProduto,
                PrecoVendaPrazo = (x.Estoques.FirstOrDefault(e => e.EmpresaId == LoginCache.Empresa.Id)?.PrecoVendaPrazo ?? 0) * acrescimo,
                PrecoVendaVista = (x.Estoques.FirstOrDefault(e => e.EmpresaId == LoginCache.Empresa.Id)?.PrecoVendaVista ?? 0) * acrescimo,
                Sku = x.Sku,
                CodigoProduto = x.CodigoProduto,
            }).OrderBy(x => x.NomeProduto).ToList();
        }
    }
}
