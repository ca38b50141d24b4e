/*
 * Applies one value to many selected products and lists the products to pick from. Each setter
 * builds a command holding the ids and the new value, sends it on the bus and returns nothing, so
 * validation and saving happen in the handlers. NCM, CEST, group, brand, origin and PIS/COFINS
 * values go out without a company id, while name, barcode and SKU take a single id rather than a
 * list. The two readers map their filter for the repository and map its rows back to
 * ManutencaoProdutoItemViewModel.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Bulk product maintenance. Each change goes out as one command for the whole list of ids;
    /// stock, tax and price changes apply to the logged-in company, and cost changes are recorded
    /// under the logged-in user. Delete, restore and stock adjustment send one command per product.
    /// </summary>
    public class ManutencaoProdutoApplicationService : BaseApplicationService, IManutencaoProdutoApplicationService
    {
        private IProdutoRepository _produtoRepository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public ManutencaoProdutoApplicationService(IMapper mapper, IBus bus, IProdutoRepository produtoRepository, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _mapper = mapper;
            _bus = bus;
            _produtoRepository = produtoRepository;
            _notifications = notifications;
        }

        /// <summary>
        /// The ids list is passed on as given, with no check here for an empty list or for
        /// duplicates, and the command still goes out.
        /// </summary>
        public void AtualizarNcm(List<Guid> ids, string ncm)
        {
            _bus.SendCommand(new ManutencaoAtualizarNcmCommand(ids, ncm));
        }

        public void AtualizarCest(List<Guid> ids, string cest)
        {
            _bus.SendCommand(new ManutencaoAtualizarCestCommand(ids, cest));
        }

        public void AtualizarGrupo(List<Guid> ids, Guid produtoGrupoId)
        {
            _bus.SendCommand(new ManutencaoAtualizarGrupoCommand(ids, produtoGrupoId));
        }

        /// <summary>
        /// The brand id is nullable and passed through as is, so the command can carry null here,
        /// unlike the group setter, which takes a plain Guid.
        /// </summary>
        public void AtualizarMarca(List<Guid> ids, Guid? produtoMarcaId)
        {
            _bus.SendCommand(new ManutencaoAtualizarMarcaCommand(ids, produtoMarcaId));
        }

        public void AtualizarOrigem(List<Guid> ids, EOrigemMercadoria origem)
        {
            _bus.SendCommand(new ManutencaoAtualizarOrigemCommand(ids, origem));
        }

        /// <summary>
        /// LoginCache.Empresa.Id is read when the method runs, so a session must be loaded; if
        /// Empresa is null, reading Id throws before any command is sent.
        /// </summary>
        public void AtualizarTributo(List<Guid> ids, EFiscalTributo tributo)
        {
            _bus.SendCommand(new ManutencaoAtualizarTributoCommand(ids, LoginCache.Empresa.Id, tributo));
        }

        public void AtualizarAliquotaIcmsIss(List<Guid> ids, decimal aliquotaIcmsIss)
        {
            _bus.SendCommand(new ManutencaoAtualizarAliquotaIcmsIssCommand(ids, LoginCache.Empresa.Id, aliquotaIcmsIss));
        }

        public void AtualizarReducaoIcms(List<Guid> ids, decimal reducaoIcms)
        {
            _bus.SendCommand(new ManutencaoAtualizarReducaoIcmsCommand(ids, LoginCache.Empresa.Id, reducaoIcms));
        }

        public void AtualizarPisCofinsCstVenda(List<Guid> ids, EFiscalCstPisCofinsSaida cst)
        {
            _bus.SendCommand(new ManutencaoAtualizarPisCofinsCstVendaCommand(ids, cst));
        }

        public void AtualizarPisCofinsNaturezaReceita(List<Guid> ids, string naturezaReceita)
        {
            _bus.SendCommand(new ManutencaoAtualizarNaturezaReceitaCommand(ids, naturezaReceita));
        }

        public void AtualizarPisCofinsCstCompra(List<Guid> ids, EFiscalCstPisCofinsEntrada cst)
        {
            _bus.SendCommand(new ManutencaoAtualizarPisCofinsCstCompraCommand(ids, cst));
        }

        public void AtualizarPrecoCompra(List<Guid> ids, decimal precoCompra)
        {
            // Both the purchase-price and cost-price commands carry the user id and then the
            // company id, right after the ids list.
            _bus.SendCommand(new ManutencaoAtualizarPrecoCompraCommand(ids, LoginCache.UsuarioId, LoginCache.Empresa.Id, precoCompra));
        }

        public void AtualizarPrecoCusto(List<Guid> ids, decimal precoCusto)
        {
            _bus.SendCommand(new ManutencaoAtualizarPrecoCustoCommand(ids, LoginCache.UsuarioId, LoginCache.Empresa.Id, precoCusto));
        }

        /// <summary>
        /// The price-table setters name the table by id; this one sets the profit and the next sets
        /// the cash selling price, each for the logged-in company.
        /// </summary>
        public void AtualizarTabelaPrecoLucro(List<Guid> ids, Guid tabelaPrecoId, decimal lucro)
        {
            _bus.SendCommand(new ManutencaoAtualizarTabelaPrecoLucroCommand(ids, tabelaPrecoId, LoginCache.Empresa.Id, lucro));
        }

        public void AtualizarTabelaPrecoPrecoVenda(List<Guid> ids, Guid tabelaPrecoId, decimal precoVendaVista)
        {
            _bus.SendCommand(new ManutencaoAtualizarTabelaPrecoPrecoVendaCommand(ids, tabelaPrecoId, LoginCache.Empresa.Id, precoVendaVista));
        }

        /// <summary>
        /// Every product gets the same estoque value in its own command; an empty list sends
        /// nothing, and the commands go out in list order.
        /// </summary>
        public void AjustarEstoque(List<Guid> ids, decimal estoque)
        {
            foreach (var id in ids)
            {
                _bus.SendCommand(new AjustarEstoqueProdutoEstoqueCommand(id, LoginCache.Empresa.Id, estoque));
            }
        }

        /// <summary>
        /// Takes one id, not a list, so renaming many products needs one call for each product.
        /// </summary>
        public void AtualizarNomeProduto(Guid id, string nomeProduto)
        {
            _bus.SendCommand(new ManutencaoAtualizarNomeProdutoCommand(id, nomeProduto));
        }

        public void AtualizarCodigoBarra(Guid id, string codigoBarra)
        {
            _bus.SendCommand(new ManutencaoAtualizarCodigoBarraCommand(id, codigoBarra));
        }

        public void AtualizarSku(Guid id, string sku)
        {
            _bus.SendCommand(new ManutencaoAtualizarSkuCommand(id, sku));
        }

        public List<ManutencaoProdutoItemViewModel> RecuperarItens(ManutencaoProdutoFiltroViewModel filtro)
        {
            // The view-model filter is mapped to ProdutoFiltroCommand for RecuperarTodos, and the
            // rows that come back are mapped to item view models.
            return _mapper.Map<List<ManutencaoProdutoItemViewModel>>(_produtoRepository.RecuperarTodos(_mapper.Map<ProdutoFiltroCommand>(filtro)));
        }

        public void Eliminar(List<Guid> ids)
        {
            foreach (var id in ids)
            {
                _bus.SendCommand(new EliminarProdutoCommand(id));
            }
        }

        /// <summary>
        /// Runs the same per-id loop as Eliminar, but sends RestaurarProdutoCommand.
        /// </summary>
        public void Restaurar(List<Guid> ids)
        {
            foreach (var id in ids)
            {
                _bus.SendCommand(new RestaurarProdutoCommand(id));
            }
        }

        public List<ManutencaoProdutoItemViewModel> RecuperarPorGrupoSubgrupo(AtualizacaoPrecoFiltroViewModel filtro)
        {
            // Only the filter's group and subgroup id lists reach the repository; any other fields
            // of AtualizacaoPrecoFiltroViewModel are not used here.
            return _mapper.Map<List<ManutencaoProdutoItemViewModel>>(_produtoRepository.RecuperarPorGrupoSubgrupo(filtro.ProdutoGrupoIds, filtro.ProdutoSubgrupoIds));
        }
    }
}
