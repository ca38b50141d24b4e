using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Stock, prices and tax data of a product in one company. Lucro is the margin of the cash
    /// price over the cost.
    /// </summary>
    public class ProdutoEstoqueViewModel
    {
        public ProdutoEstoqueViewModel()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
        public decimal Estoque { get; set; }
        public EFiscalTributo Tributo { get; set; }
        public decimal AliquotaIcms { get; set; }
        public decimal ReducaoIcms { get; set; }
        public decimal IvaST { get; set; }
        public decimal PrecoCompra { get; set; }
        public decimal PrecoCusto { get; set; }
        public decimal Lucro { get; set; }
        public decimal PrecoVendaVista { get; set; }
        public decimal PrecoVendaPrazo { get; set; }
        public bool ProdutoRevenda { get; set; }
        public bool ProdutoUsoConsumo { get; set; }
        public bool Ativo { get; set; }
        public bool Favorito { get; set; }
    }
}
