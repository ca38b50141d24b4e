/*
 * Flat product row with no key attribute and no constructor, so Id stays Guid.Empty until a caller
 * fills it. TabelaPreco is created together with the object, so AdicionarTabelaPreco can be called
 * on a new row right away.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// One product row of the bulk maintenance screen: product fields plus the stock, cost, tax
    /// and price tables of the current company.
    /// </summary>
    public class ManutencaoProdutoItemViewModel
    {
        public Guid Id { get; set; }
        public string NomeProduto { get; set; }
        public string CodigoBarra { get; set; }
        public string Sku { get; set; }
        public Guid ProdutoGrupoId { get; set; }
        public Guid? ProdutoSubgrupoId { get; set; }
        public Guid? ProdutoMarcaId { get; set; }
        public string Ncm { get; set; }
        public string Cest { get; set; }
        public EOrigemMercadoria Origem { get; set; }
        public EFiscalCstPisCofinsSaida PisCofinsCstVenda { get; set; }
        public string NaturezaReceita { get; set; }
        public EFiscalCstPisCofinsEntrada PisCofinsCstCompra { get; set; }
        public decimal PrecoCompra { get; set; }
        public decimal PrecoCusto { get; set; }
        public EFiscalTributo Tributo { get; set; }
        public decimal AliquotaIcmsIss { get; set; }
        public decimal ReducaoIcms { get; set; }
        /// <summary>
        /// Here Estoque is a plain decimal quantity, unlike the nested stock object of the full
        /// product model.
        /// </summary>
        public decimal Estoque { get; set; }
        public List<ProdutoTabelaPrecoValorViewModel> TabelaPreco { get; set; } = new List<ProdutoTabelaPrecoValorViewModel>();

        /// <summary>
        /// Appends without checking for a repeated table id or a null argument, so the same table
        /// can be listed twice.
        /// </summary>
        public void AdicionarTabelaPreco(ProdutoTabelaPrecoValorViewModel tabelaPreco)
        {
            TabelaPreco.Add(tabelaPreco);
        }
    }
}
