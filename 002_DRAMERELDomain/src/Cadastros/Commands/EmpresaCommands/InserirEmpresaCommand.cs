/*
 * Collects the values needed to create a company and stores each one in a property it inherits
 * from BaseEmpresaCommand, adding no checks or defaults of its own.
 */
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    public class InserirEmpresaCommand : BaseEmpresaCommand
    {
        /// <summary>
        /// An id of 0 leaves numbering to EmpresaCommandHandler, which then takes the highest
        /// existing Id plus one; the CPF/CNPJ on pessoa decides whether that Pessoa is inserted or
        /// updated.
        /// </summary>
        public InserirEmpresaCommand(byte id, PessoaCommand pessoa, string identificacao, ERegimeTributario regimeTributario, EAmbienteEmissao ambienteNFe,
            int nfeNumero, int nfeSerie, int nfceNumero, byte nfceSerie, string nfceCsc, byte nfceCscNumeroOrdem, string satCodigoAssociacao, decimal aliquotaPis, decimal aliquotaCofins,
            decimal jurosDemora, ETipoEmpresa tipoEmpresa, string inscricaoMunicipal, string cnae, decimal limiteVenda, string senhaLiberacaoVendaLimiteExcedido,
            string senhaLiberacaoVendaCarenciaAtraso, int carenciaAtraso, string distribuidora, string dralenixCodigoInterno, string dralenixToken, bool imprimirComprovantePrazo,
            EEmpresaLiberacaoClienteLimiteExcedido liberacaoClienteLimiteExcedido, bool impressaoComprovanteFiscalOpcional, string chaveNFSe, 
            bool controleMarketplace, bool observacaoItemVenda, byte[] logotipo, bool prevenda, bool imprimirFechamentoCaixa, string pastaBackupXml, 
            bool permiteEditarVenda, EEtiquetaBalancaTotal etiquetaBalancaTotal, bool obrigaInformarBandeiraPagamento, 
            bool emissaoFichaFinalizarPedido, int ultimaFichaProduto, bool consultarImendes, bool defaultImprimirVendaBobina,
            bool vendaCartaoDocumentoObrigatorio, bool vendaPixDocumentoObrigatorio, bool agendaContasDefaultFornecedores, string emailFechamentoCaixa, 
            bool descontoAcrescimoItensVenda, decimal duplicataMulta)
        {
            // The assigned properties are not declared in this class, so their types and setters
            // come from BaseEmpresaCommand.
            Id = id;
            Pessoa = pessoa;
            Identificacao = identificacao;
            RegimeTributario = regimeTributario;
            AmbienteNFe = ambienteNFe;
            NFeNumero = nfeNumero;
            NFeSerie = nfeSerie;
            NFCeNumero = nfceNumero;
            NFCeSerie = nfceSerie;
            NFCeCsc = nfceCsc;
            NFCeCscNumeroOrdem = nfceCscNumeroOrdem;
            SATCodigoAssociacao = satCodigoAssociacao;
            AliquotaPis = aliquotaPis;
            AliquotaCofins = aliquotaCofins;
            JurosDemora = jurosDemora;
            // DuplicataMulta is the last parameter but is stored here beside JurosDemora; each
            // value is matched by name, so the listing order does not change where it ends up.
            DuplicataMulta = duplicataMulta;
            TipoEmpresa = tipoEmpresa;
            InscricaoMunicipal = inscricaoMunicipal;
            Cnae = cnae;
            LimiteVenda = limiteVenda;
            // The parameter list takes senhaLiberacaoVendaLimiteExcedido before
            // senhaLiberacaoVendaCarenciaAtraso, the reverse of the order EmpresaCommandHandler
            // passes them to Empresa; because each assignment is by name, the two passwords are
            // not swapped.
            SenhaLiberacaoVendaLimiteExcedido = senhaLiberacaoVendaLimiteExcedido;
            SenhaLiberacaoVendaCarenciaAtraso = senhaLiberacaoVendaCarenciaAtraso;
            CarenciaAtraso = carenciaAtraso;
            Distribuidora = distribuidora;
            DralenixCodigoInterno = dralenixCodigoInterno;
            DralenixToken = dralenixToken;
            ImprimirComprovantePrazo = imprimirComprovantePrazo;
            LiberacaoClienteLimiteExcedido = liberacaoClienteLimiteExcedido;
            ImpressaoComprovanteFiscalOpcional = impressaoComprovanteFiscalOpcional;
            ChaveNFSe = chaveNFSe;
            ControleMarketplace = controleMarketplace;
            ObservacaoItemVenda = observacaoItemVenda;
            // The logo byte array is stored as the same reference, without a copy.
            Logotipo = logotipo;
            Prevenda = prevenda;
            ImprimirFechamentoCaixa = imprimirFechamentoCaixa;
            PastaBackupXml = pastaBackupXml;
            PermiteEditarVenda = permiteEditarVenda;
            EtiquetaBalancaTotal = etiquetaBalancaTotal;
            ObrigaInformarBandeiraPagamento = obrigaInformarBandeiraPagamento;
            EmissaoFichaFinalizarPedido = emissaoFichaFinalizarPedido;
            // Stored as received and forwarded unchanged by the insert handler.
            UltimaFichaProduto = ultimaFichaProduto;
            // From here to the end, the insert handler forwards each value to the new Empresa,
            // while the update handler takes all but AgendaContasDefaultFornecedores from the
            // stored company.
            ConsultarImendes = consultarImendes;
            DefaultImprimirVendaBobina = defaultImprimirVendaBobina;
            VendaCartaoDocumentoObrigatorio = vendaCartaoDocumentoObrigatorio;
            VendaPixDocumentoObrigatorio = vendaPixDocumentoObrigatorio;
            AgendaContasDefaultFornecedores = agendaContasDefaultFornecedores;
            EMailFechamentoCaixa = emailFechamentoCaixa;
            DescontoAcrescimoItensVenda = descontoAcrescimoItensVenda;
        }
    }
}
