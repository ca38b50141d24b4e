/*
 * Carries the company's data as one mostly flat object: a nested person record, fiscal document
 * numbering, tax rates, sale limits and flags, several of which also appear by name in
 * ConfiguracaoViewModel.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Configuracao
{
    /// <summary>
    /// A company: its person record, fiscal numbering and the settings the insert and update
    /// commands carry. Companies are keyed by a byte.
    /// </summary>
    public class EmpresaViewModel
    {
        /// <summary>
        /// A byte, the type every EmpresaId in these models uses, so it ranges 0 to 255.
        /// </summary>
        public byte Id { get; set; }
        /// <summary>
        /// No initializer, so Pessoa is null on a new instance until assigned.
        /// </summary>
        public PessoaViewModel Pessoa { get; set; }
        public string Identificacao { get; set; }
        public ERegimeTributario RegimeTributario { get; set; }
        public EAmbienteEmissao AmbienteNFe { get; set; }
        /// <summary>
        /// NFe number and series are ints, while NFCeSerie is a byte, so an NFC-e series above 255
        /// cannot be held.
        /// </summary>
        public int NFeNumero { get; set; }
        public int NFeSerie { get; set; }
        public int NFCeNumero { get; set; }
        public byte NFCeSerie { get; set; }
        /// <summary>
        /// NFC-e taxpayer security code (CSC); its id follows as a byte.
        /// </summary>
        public string NFCeCsc { get; set; }
        public byte NFCeCscNumeroOrdem { get; set; }
        public string SATCodigoAssociacao { get; set; }
        public decimal AliquotaPis { get; set; }
        public decimal AliquotaCofins { get; set; }
        public decimal JurosDemora { get; set; }
        public decimal DuplicataMulta { get; set; }
        public ETipoEmpresa TipoEmpresa { get; set; }
        public string InscricaoMunicipal { get; set; }
        public string Cnae { get; set; }
        public decimal LimiteVenda { get; set; }
        /// <summary>
        /// This and the next release password are held here as plain strings.
        /// </summary>
        public string SenhaLiberacaoVendaLimiteExcedido { get; set; }
        public string SenhaLiberacaoVendaCarenciaAtraso { get; set; }
        public int CarenciaAtraso { get; set; }
        public string Distribuidora { get; set; }
        public string DralenixCodigoInterno { get; set; }
        public string DralenixToken { get; set; }
        public bool ImprimirComprovantePrazo { get; set; }
        public EEmpresaLiberacaoClienteLimiteExcedido LiberacaoClienteLimiteExcedido { get; set; }
        public bool ImpressaoComprovanteFiscalOpcional { get; set; }
        public string ChaveNFSe { get; set; }
        public bool ControleMarketplace { get; set; }
        public bool ObservacaoItemVenda { get; set; }
        /// <summary>
        /// Raw image bytes; AtualizarLogotipoEmpresaViewModel carries the same kind of bytes for a
        /// logo-only update.
        /// </summary>
        public byte[] Logotipo { get; set; }
        public bool Prevenda { get; set; }
        public bool ImprimirFechamentoCaixa { get; set; }
        public string PastaBackupXml { get; set; }
        public bool PermiteEditarVenda { get; set; }
        public EEtiquetaBalancaTotal EtiquetaBalancaTotal { get; set; }
        public bool ObrigaInformarBandeiraPagamento { get; set; }
        public bool EmissaoFichaFinalizarPedido { get; set; }
        /// <summary>
        /// Starts at zero on a new instance.
        /// </summary>
        public int UltimaFichaProduto { get; set; }
        public bool ConsultarImendes { get; set; }
        public bool DefaultImprimirVendaBobina { get; set; }
        public bool VendaCartaoDocumentoObrigatorio { get; set; }
        public bool VendaPixDocumentoObrigatorio { get; set; }
        public bool AgendaContasDefaultFornecedores { get; set; }
        /// <summary>
        /// A single address string; nothing here checks its format.
        /// </summary>
        public string EMailFechamentoCaixa { get; set; }
        public bool DescontoAcrescimoItensVenda { get; set; }
    }
}
