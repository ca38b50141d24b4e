/*
 * Holds only flags, enums and one size. TipoTelaVenda, DocumentoOpcional,
 * TamanhoCodigoProdutoEtiquetaBalanca, BuscarProdutoPorcentagem and Zalreto have no property of
 * the same name on EmpresaViewModel, while the others do.
 */
using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Configuracao
{
    /// <summary>
    /// The sales-screen and printing settings of one company, the group the company entity sets
    /// together (Empresa.ParametrosPadrao).
    /// </summary>
    public class ConfiguracaoViewModel
    {
        /// <summary>
        /// A byte like every company key here, so it ranges 0 to 255.
        /// </summary>
        public byte EmpresaId { get; set; }
        public ETipoTelaVenda TipoTelaVenda { get; set; }
        public bool DocumentoOpcional { get; set; }
        public bool ImpressaoComprovanteFiscalOpcional { get; set; }
        public bool ImprimirComprovantePrazo { get; set; }
        /// <summary>
        /// A plain int with no range check in this model.
        /// </summary>
        public int TamanhoCodigoProdutoEtiquetaBalanca { get; set; }
        public bool ControleMarketplace { get; set; }
        public bool ObservacaoItemVenda { get; set; }
        public bool Prevenda { get; set; }
        public bool ImprimirFechamentoCaixa { get; set; }
        public bool PermiteEditarVenda { get; set; }
        public bool BuscarProdutoPorcentagem { get; set; }
        public EEtiquetaBalancaTotal EtiquetaBalancaTotal { get; set; }
        public bool Zalreto { get; set; }
    }
}
