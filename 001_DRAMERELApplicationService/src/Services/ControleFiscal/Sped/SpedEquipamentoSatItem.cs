namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    /// <summary>
    /// Summed line for one product and tax combination on a fiscal receipt device.
    /// </summary>
    public class SpedEquipamentoSatItem
    {
        public SpedEquipamentoSatItem(Guid produtoId, string cfop, decimal totalItem, decimal totalDesconto, int pisCofinsCst, decimal aliquotaPis, decimal aliquotaCofins, string contaAnalitica, string naturezaReceita)
        {
            ProdutoId = produtoId;
            Cfop = cfop;
            TotalItem = totalItem;
            TotalDesconto = totalDesconto;
            PisCofinsCst = pisCofinsCst;
            AliquotaPis = aliquotaPis;
            AliquotaCofins = aliquotaCofins;
            ContaAnalitica = contaAnalitica;
            NaturezaReceita = naturezaReceita;
        }

        #region Propriedades

        /// <summary>
        /// Id do produto.
        /// </summary>
        public Guid ProdutoId { get; set; }

        /// <summary>
        /// CFOP do registro.
        /// </summary>
        public string Cfop { get; set; }

        /// <summary>
        /// Total do item.
        /// </summary>
        public decimal TotalItem { get; set; }

        /// <summary>
        /// Total do desconto aplicado ao item.
        /// </summary>
        public decimal TotalDesconto { get; set; }

        /// <summary>
        /// CST do cálculo do PIS/COFINS.
        /// </summary>
        public int PisCofinsCst { get; set; }

        /// <summary>
        /// Alíquota do PIS.
        /// </summary>
        public decimal AliquotaPis { get; set; }

        /// <summary>
        /// Alíquota do COFINS.
        /// </summary>
        public decimal AliquotaCofins { get; set; }

        /// <summary>
        /// Conta analítica do item.
        /// </summary>
        public string ContaAnalitica { get; set; }

        /// <summary>
        /// Código da natureza da receita do produto.
        /// </summary>
        public string NaturezaReceita { get; set; }

        /// <summary>
        /// Base de cálculo do PIS/COFINS.
        /// </summary>
        public decimal BaseCalculo => (PisCofinsCst == 1 || PisCofinsCst == 2) ? TotalItem : 0;

        /// <summary>
        /// COFINS a ser deduzido da operação.
        /// </summary>
        public decimal TotalCofins => (BaseCalculo * AliquotaCofins / 100).ArredondaEAuditor();

        /// <summary>
        /// PIS a ser deduzido da operação.
        /// </summary>
        public decimal TotalPis => (BaseCalculo * AliquotaPis / 100).ArredondaEAuditor();

        #endregion

        #region Métodos públicos

        /// <summary>
        /// The CST and the base are written twice, once for PIS and once for COFINS. For example, a
        /// total of 100.00 at a rate of 1.65 gives a PIS of 1.65.
        /// </summary>
        public string RegistroC870() => $"|C870|{ProdutoId}|{Cfop}|{TotalItem.ToString("##############0.00")}|{TotalDesconto.ToString("##############0.00")}|{PisCofinsCst.ToString("00")}|{BaseCalculo.ToString("##############0.00")}|{AliquotaPis.ToString("##############0.0000")}|{TotalPis.ToString("##############0.00")}|{PisCofinsCst.ToString("00")}|{BaseCalculo.ToString("##############0.00")}|{AliquotaCofins.ToString("##############0.0000")}|{TotalCofins.ToString("##############0.00")}|{ContaAnalitica}|";
        
        #endregion
    }
}
