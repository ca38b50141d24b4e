/*
 * Bundles fourteen company options into one command keyed by a byte company id. The options are a
 * sales screen type, a scale-label total mode, an int code length and ten bools. The constructor
 * takes them in a fixed positional order and stores each in the read-only property of the same
 * name for whoever handles the command.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    /// <summary>
    /// The company settings that Empresa.ParametrosPadrao sets together.
    /// </summary>
    public class AtualizarConfiguracoesCommand : Command
    {
        /// <summary>
        /// Each argument is copied unchanged, with no validation, clamping or defaulting, so any
        /// range rule for values such as TamanhoCodigoProdutoEtiquetaBalanca is not enforced here.
        /// Ten of the parameters are bool and several sit side by side, so two swapped arguments
        /// still compile; named arguments at call sites make that visible.
        /// </summary>
        public AtualizarConfiguracoesCommand(byte empresaId, ETipoTelaVenda tipoTelaVenda, bool documentoOpcional, bool impressaoComprovanteFiscalOpcional,
            bool imprimirComprovantePrazo, int tamanhoCodigoProdutoEtiquetaBalanca, bool controleMarketplace, bool observacaoItemVenda, bool prevenda,
            bool imprimirFechamentoCaixa, bool permiteEditarVenda, bool buscarProdutoPorcentagem, EEtiquetaBalancaTotal etiquetaBalancaTotal, bool zalreto)
        {
            EmpresaId = empresaId;
            TipoTelaVenda = tipoTelaVenda;
            DocumentoOpcional = documentoOpcional;
            ImpressaoComprovanteFiscalOpcional = impressaoComprovanteFiscalOpcional;
            ImprimirComprovantePrazo = imprimirComprovantePrazo;
            TamanhoCodigoProdutoEtiquetaBalanca = tamanhoCodigoProdutoEtiquetaBalanca;
            ControleMarketplace = controleMarketplace;
            ObservacaoItemVenda = observacaoItemVenda;
            Prevenda = prevenda;
            ImprimirFechamentoCaixa = imprimirFechamentoCaixa;
            PermiteEditarVenda = permiteEditarVenda;
            BuscarProdutoPorcentagem = buscarProdutoPorcentagem;
            EtiquetaBalancaTotal = etiquetaBalancaTotal;
            Zalreto = zalreto;
        }

        /// <summary>
        /// All setters are private, so the values fixed by the constructor stay as they are for the
        /// life of the object.
        /// </summary>
        public byte EmpresaId { get; private set; }
        public ETipoTelaVenda TipoTelaVenda { get; private set; }
        public bool DocumentoOpcional { get; private set; }
        public bool ImpressaoComprovanteFiscalOpcional { get; private set; }
        public bool ImprimirComprovantePrazo { get; private set; }
        /// <summary>
        /// This is the only int setting. Apart from the byte company id, every other option is a
        /// bool or an enum.
        /// </summary>
        public int TamanhoCodigoProdutoEtiquetaBalanca { get; private set; }
        public bool ControleMarketplace { get; private set; }
        public bool ObservacaoItemVenda { get; private set; }
        public bool Prevenda { get; private set; }
        public bool ImprimirFechamentoCaixa { get; private set; }
        public bool PermiteEditarVenda { get; private set; }
        public bool BuscarProdutoPorcentagem { get; private set; }
        public EEtiquetaBalancaTotal EtiquetaBalancaTotal { get; private set; }
        public bool Zalreto { get; private set; }
    }
}
