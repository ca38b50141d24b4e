/*
 * Produces the update variant of the shared company command by filling base properties from one
 * long positional constructor. Every value is stored as given, including the nested PessoaCommand
 * and the logo bytes. The base setters are protected, so nothing outside the class hierarchy can
 * change them afterwards. Four base properties are not parameters here and keep their language
 * defaults.
 */
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    public class AtualizarEmpresaCommand : BaseEmpresaCommand
    {
        /// <summary>
        /// There are forty-six parameters in a fixed order. duplicataMulta comes last even though
        /// it is assigned next to jurosDemora, so positional callers must put it at the end.
        /// ServidorEmail, NovaVendaFocoInicial, ConsultarImendes and DescontoAcrescimoItensVenda
        /// are not taken here. They stay null, the enum's zero value, false and false.
        /// </summary>
        public AtualizarEmpresaCommand(byte id, PessoaCommand pessoa, string identificacao, ERegimeTributario regimeTributario, EAmbienteEmissao ambienteNFe, int nfeNumero, int nfeSerie, int nfceNumero, byte nfceSerie, string nfceCsc, byte nfceCscNumeroOrdem, string satCodigoAssociacao, decimal aliquotaPis, decimal aliquotaCofins, decimal jurosDemora, ETipoEmpresa tipoEmpresa, string inscricaoMunicipal, string cnae, decimal limiteVenda, string senhaLiberacaoVendaLimiteExcedido, string senhaLiberacaoVendaCarenciaAtraso, int carenciaAtraso, string distribuidora, string dralenixCodigoInterno, string dralenixToken, bool imprimirComprovantePrazo, EEmpresaLiberacaoClienteLimiteExcedido liberacaoClienteLimiteExcedido, bool impressaoComprovanteFiscalOpcional, string chaveNFSe, bool controleMarketplace, bool observacaoItemVenda, byte[] logotipo, bool prevenda, bool imprimirFechamentoCaixa, string pastaBackupXml, bool permiteEditarVenda, EEtiquetaBalancaTotal etiquetaBalancaTotal, bool obrigaInformarBandeiraPagamento, bool emissaoFichaFinalizarPedido, int ultimaFichaProduto, bool defaultImprimirVendaBobina, bool vendaCartaoDocumentoObrigatorio, bool vendaPixDocumentoObrigatorio, bool agendaContasDefaultFornecedores, string emailFechamentoCaixa, decimal duplicataMulta)
        {
            Id = id;
            Pessoa = pessoa;
            Identificacao = identificacao;
            RegimeTributario = regimeTributario;
            AmbienteNFe = ambienteNFe;
            NFeNumero = nfeNumero;
            NFeSerie = nfeSerie;
            NFCeNumero = nfceNumero;
            // nfceSerie and nfceCscNumeroOrdem are byte while the NFe number, NFe series and NFCe
            // number are int, so those two cannot receive values above 255.
            NFCeSerie = nfceSerie;
            NFCeCsc = nfceCsc;
            NFCeCscNumeroOrdem = nfceCscNumeroOrdem;
            SATCodigoAssociacao = satCodigoAssociacao;
            AliquotaPis = aliquotaPis;
            AliquotaCofins = aliquotaCofins;
            JurosDemora = jurosDemora;
            DuplicataMulta = duplicataMulta;
            TipoEmpresa = tipoEmpresa;
            InscricaoMunicipal = inscricaoMunicipal;
            Cnae = cnae;
            LimiteVenda = limiteVenda;
            // The two release passwords are assigned in the reverse order of their parameters.
            // Each still lands in the property of the same name.
            SenhaLiberacaoVendaCarenciaAtraso = senhaLiberacaoVendaCarenciaAtraso;
            SenhaLiberacaoVendaLimiteExcedido = senhaLiberacaoVendaLimiteExcedido;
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
            // The array is kept by reference, not copied, so later changes to the caller's array
            // show through this command.
            Logotipo = logotipo;
            Prevenda = prevenda;
            ImprimirFechamentoCaixa = imprimirFechamentoCaixa;
            PastaBackupXml = pastaBackupXml;
            PermiteEditarVenda = permiteEditarVenda;
            EtiquetaBalancaTotal = etiquetaBalancaTotal;
            ObrigaInformarBandeiraPagamento = obrigaInformarBandeiraPagamento;
            EmissaoFichaFinalizarPedido = emissaoFichaFinalizarPedido;
            UltimaFichaProduto = ultimaFichaProduto;
            DefaultImprimirVendaBobina = defaultImprimirVendaBobina;
            VendaCartaoDocumentoObrigatorio = vendaCartaoDocumentoObrigatorio;
            VendaPixDocumentoObrigatorio = vendaPixDocumentoObrigatorio;
            AgendaContasDefaultFornecedores = agendaContasDefaultFornecedores;
            EMailFechamentoCaixa = emailFechamentoCaixa;
        }
    }
}
