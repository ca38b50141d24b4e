/*
 * Contract for bulk product maintenance. Most methods take a List of product Guids and one new
 * value, such as a fiscal enum, rate, price or stock figure, and apply it to every listed product.
 * Name, barcode and SKU edits take a single Guid. Filtered retrieval methods return
 * ManutencaoProdutoItemViewModel lists, which supply the id lists for the update calls.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IManutencaoProdutoApplicationService
    {
        void AtualizarNcm(List<Guid> ids, string ncm);
        void AtualizarCest(List<Guid> ids, string cest);
        void AtualizarGrupo(List<Guid> ids, Guid produtoGrupoId);
        /// <summary>
        /// The brand id is a nullable Guid, so null is a valid value here, while AtualizarGrupo
        /// requires a non-null group Guid.
        /// </summary>
        void AtualizarMarca(List<Guid> ids, Guid? produtoMarcaId);
        void AtualizarOrigem(List<Guid> ids, EOrigemMercadoria origem);
        void AtualizarTributo(List<Guid> ids, EFiscalTributo tributo);
        void AtualizarAliquotaIcmsIss(List<Guid> ids, decimal aliquotaIcmsIss);
        void AtualizarReducaoIcms(List<Guid> ids, decimal reducaoIcms);
        void AtualizarPisCofinsCstVenda(List<Guid> ids, EFiscalCstPisCofinsSaida cst);
        void AtualizarPisCofinsNaturezaReceita(List<Guid> ids, string naturezaReceita);
        void AtualizarPisCofinsCstCompra(List<Guid> ids, EFiscalCstPisCofinsEntrada cst);
        void AtualizarPrecoCompra(List<Guid> ids, decimal precoCompra);
        void AtualizarPrecoCusto(List<Guid> ids, decimal precoCusto);
        /// <summary>
        /// Sets a profit figure for the given price table on every listed product, while the next
        /// method sets the cash sale price for that table instead.
        /// </summary>
        void AtualizarTabelaPrecoLucro(List<Guid> ids, Guid tabelaPrecoId, decimal lucro);
        void AtualizarTabelaPrecoPrecoVenda(List<Guid> ids, Guid tabelaPrecoId, decimal precoVendaVista);
        /// <summary>
        /// Takes a single decimal stock figure that applies to every id in the list.
        /// </summary>
        void AjustarEstoque(List<Guid> ids, decimal estoque);
        /// <summary>
        /// Name, barcode and SKU updates take one Guid, not a list, so each product is edited on
        /// its own.
        /// </summary>
        void AtualizarNomeProduto(Guid id, string nomeProduto);
        void AtualizarCodigoBarra(Guid id, string codigoBarra);
        void AtualizarSku(Guid id, string sku);
        List<ManutencaoProdutoItemViewModel> RecuperarItens(ManutencaoProdutoFiltroViewModel filtro);
        /// <summary>
        /// Eliminar and Restaurar both take id lists, so deleted products can later be restored
        /// through this service.
        /// </summary>
        void Eliminar(List<Guid> ids);
        void Restaurar(List<Guid> ids);
        /// <summary>
        /// Retrieves items with an AtualizacaoPrecoFiltroViewModel, which is a different filter
        /// type from the one RecuperarItens takes.
        /// </summary>
        List<ManutencaoProdutoItemViewModel> RecuperarPorGrupoSubgrupo(AtualizacaoPrecoFiltroViewModel filtro);
    }
}
