/*
 * Declares the full set of company fields that derived company commands share. These cover
 * identity, tax regime and fiscal document numbering, interest and penalty rates, sales limits and
 * release passwords, printing and sales options, a backup folder and a logo. Setters are
 * protected, so only derived commands fill them, as AtualizarEmpresaCommand does in its
 * constructor, and readers see a fixed object. The class is abstract and has no logic or
 * validation. Unset members keep the language defaults: null for strings, arrays and references,
 * zero for numbers, false for bools and the zero value for enums.
 */
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.ValueObjects;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    public abstract class BaseEmpresaCommand : Command
    {
        /// <summary>
        /// The id is a byte, so only 256 distinct company ids exist, unlike the Guid ids used for
        /// suppliers.
        /// </summary>
        public byte Id { get; protected set; }
        public PessoaCommand Pessoa { get; protected set; }
        public ERegimeTributario RegimeTributario { get; protected set; }
        public string Identificacao { get; protected set; }
        public int NFeNumero { get; protected set; }
        public int NFeSerie { get; protected set; }
        public int NFCeNumero { get; protected set; }
        public byte NFCeSerie { get; protected set; }
        public string NFCeCsc { get; protected set; }
        public byte NFCeCscNumeroOrdem { get; protected set; }
        public string SATCodigoAssociacao { get; protected set; }
        public decimal AliquotaPis { get; protected set; }
        public decimal AliquotaCofins { get; protected set; }
        /// <summary>
        /// AtualizarEmpresaCommand does not set this, so it stays null there.
        /// AtualizarServidorEmailCommand carries the same type on its own.
        /// </summary>
        public ConfiguracaoServidorEmail ServidorEmail { get; protected set; }
        public decimal JurosDemora { get; protected set; }
        public decimal DuplicataMulta { get; protected set; }
        public ETipoEmpresa TipoEmpresa { get; protected set; }
        public EAmbienteEmissao AmbienteNFe { get; protected set; }
        public string InscricaoMunicipal { get; protected set; }
        public string Cnae { get; protected set; }
        public decimal LimiteVenda { get; protected set; }
        public string SenhaLiberacaoVendaLimiteExcedido { get; protected set; }
        public string SenhaLiberacaoVendaCarenciaAtraso { get; protected set; }
        public int CarenciaAtraso { get; protected set; }
        public string Distribuidora { get; protected set; }
        public string DralenixCodigoInterno { get; protected set; }
        public string DralenixToken { get; protected set; }
        public bool ImprimirComprovantePrazo { get; protected set; }
        public EEmpresaLiberacaoClienteLimiteExcedido LiberacaoClienteLimiteExcedido { get; protected set; }
        public bool ImpressaoComprovanteFiscalOpcional { get; protected set; }
        public string ChaveNFSe { get; protected set; }
        public bool ControleMarketplace { get; protected set; }
        public bool ObservacaoItemVenda { get; protected set; }
        /// <summary>
        /// Like every array here, it is stored by reference, so a derived command that assigns it
        /// shares the array with its caller.
        /// </summary>
        public byte[] Logotipo { get; protected set; }
        public bool Prevenda { get; protected set; }
        public bool ImprimirFechamentoCaixa { get; protected set; }
        public string PastaBackupXml { get; protected set; }
        /// <summary>
        /// This, ConsultarImendes and DescontoAcrescimoItensVenda have no parameter in
        /// AtualizarEmpresaCommand, so they remain at their defaults in that command.
        /// </summary>
        public ENovaVendaFocoInicial NovaVendaFocoInicial { get; protected set; }
        public bool PermiteEditarVenda { get; protected set; }
        public EEtiquetaBalancaTotal EtiquetaBalancaTotal { get; protected set; }
        public bool ObrigaInformarBandeiraPagamento { get; protected set; }
        public bool EmissaoFichaFinalizarPedido { get; protected set; }
        public int UltimaFichaProduto { get; protected set; }
        public bool ConsultarImendes { get; protected set; }
        public bool DefaultImprimirVendaBobina { get; protected set; }
        public bool VendaCartaoDocumentoObrigatorio { get; protected set; }
        public bool VendaPixDocumentoObrigatorio { get; protected set; }
        public bool AgendaContasDefaultFornecedores { get; protected set; }
        public string EMailFechamentoCaixa { get; protected set; }
        public bool DescontoAcrescimoItensVenda { get; protected set; }
    }
}
