/*
 * Holds the configuration of one company (empresa) in the system: tax regime, invoice numbering
 * for NFe and NFCe, email, credit and sale limits, printing and sales-screen options, accounting,
 * Pix and integration credentials, together with its navigation collections to related records.
 * Almost every value is set once through the large constructor and read back through properties
 * with private setters. Later changes go only through the named methods near the end, each of
 * which overwrites one field or a small group. Two of those methods advance internal counters and
 * return the next product or duplicata code. EhValido hands the whole object to EmpresaScope and
 * keeps the outcome in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Scopes;
using FiscalCommands = DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Validacao;
using DRAMEREL.Domain.Core.ValueObjects;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    /// <summary>
    /// Classe responsavel por identificar a empresa que esta sendo utilizada
    /// </summary>
    public class Empresa : EntityValidacao
    {
        /// <summary>
        /// Leaves every property at its default value: null strings, references and arrays, 0 for
        /// numbers and enums, false for flags, and DateTime.MinValue for the non-nullable dates.
        /// </summary>
        public Empresa() { }
        /// <summary>
        /// Arguments are positional and many share a type, so swapping two bool, string or int
        /// arguments at a call site compiles without error and silently stores values in the wrong
        /// settings. Keep every call site in step with this parameter order.
        /// </summary>
        public Empresa(byte id,
            Guid pessoaId,
            string identificacao,
            string licenca,
            ERegimeTributario regimeTributario,
            int nfeNumero,
            int nfeSerie,
            int nfceNumero,
            byte nfceSerie,
            string nfceCSC,
            byte nfceCscNumeroOrdem,
            string satCodigoAssociacao,
            ConfiguracaoServidorEmail servidorEmail,
            decimal jurosDemora,
            ETipoEmpresa tipoEmpresa,
            EAmbienteEmissao ambienteNFe,
            string inscricaoMunicipal,
            string cnae,
            decimal limiteVenda,
            string senhaLiberacaoVendaCarenciaAtraso,
            string senhaLiberacaoVendaLimiteExcedido,
            int carenciaAtraso,
            string distribuidora,
            string dralenixCodigoInterno,
            string dralenixToken,
            bool confirmarOperacaoFinalizarCompra,
            bool imprimirComprovantePrazo,
            ENovaVendaFocoInicial novaVendaFocoInicial,
            EEmpresaLiberacaoClienteLimiteExcedido liberacaoClienteLimiteExcedido,
            bool impressaoComprovanteFiscalOpcional,
            bool documentoOpcional,
            int tamanhoCodigoProdutoEtiquetaBalanca,
            bool relatorioFechamentoCaixaComResumoProdutoVendidos,
            bool buscarProdutoPorcentagem,
            string numeroContaContabilVenda,
            string numeroContaContabilPis,
            string numeroContaContabilCofins,
            ETipoTelaVenda tipoTelaVenda,
            DateTime dataUltimoEnvioArquivosEscritorio,
            string chaveNFSe,
            bool controleMarketplace,
            bool observacaoItemVenda,
            byte[] logotipo,
            bool prevenda,
            bool imprimirFechamentoCaixa,
            string pastaBackupXml,
            bool permiteEditarVenda,
            EEtiquetaBalancaTotal etiquetaBalancaTotal,
            bool obrigaInformarBandeiraPagamento,
            bool emissaoFichaFinalizarPedido,
            int ultimaFichaProduto,
            int ultimoCodigoProduto,
            int ultimoCodigoDuplicata,
            string promissoriaNome,
            string promissoriaCnpj,
            bool consultarImendes,
            bool defaultImprimirVendaBobina,
            bool vendaCartaoDocumentoObrigatorio,
            bool vendaPixDocumentoObrigatorio,
            bool agendaContasDefaultFornecedores,
            bool configuracaoProdutoCustomizado,
            string emailCaixaFechamento,
            bool descontoAcrescimoItensVenda,
            bool finalizarVendaComPagamentoDinheiroComEnter,
            bool caixaCego,
            bool xmlNfeIdProdutoSku,
            string mensagemPedido,
            string pastaFotos,
            bool imprimirPedidoFinalizarVenda,
            decimal valorCupomSorteio,
            DateTime? dataSorteio,
            string textoPromocaoSorteio,
            bool validarClienteTelefoneUnico,
            bool imprimirPromissoriaOpcional,
            bool registrarXmlAoConfirmarOperacaoManifesto,
            bool imprimirResumoCartoesFechamentoCaixa,
            string spcSolicitante,
            int spcCodigoConsultaJuridica,
            int spcCodigoConsultaFisica,
            int spcPrazoValidadeConsultaMeses,
            bool emissaoFichaFinalizarPrevenda,
            bool colunaEstoqueVendaItens,
            bool vendaItemUnicoProduto,
            DateTime dataCadastro,
            bool editarPrecoTelaVenda,
            bool ocultarDocumentoNaoFiscal,
            bool zalreto,
            bool prevendaImprimirPedidoFormatoComanda,
            bool prevendaPerguntarImpressaoPedidoFinalizar,
            bool clinica,
            bool selecionarCupomFinalizarVenda,
            bool arquivoBalancaMgv7,
            bool ordemServico,
            bool permissaoEditarCustoCompra,
            bool impressaoComandaFicha,
            bool ativa,
            bool editarPrecoOrcamento,
            bool assinaturaNoPedido,
            bool pedidoBobinaMenor,
            bool perguntarPrecoPrazoVenda,
            bool forcarPromissoriaA4,
            EApiEmail apiEmail,
            bool forcarPrecoPrazo,
            bool procuraCadastrosPorcentagem,
            string materaToken,
            string materaSecret,
            bool emiteCupomAvulso,
            string pixChave,
            string pixNome,
            string pixCidade,
            decimal duplicataMulta,
            bool telaVendaPermissoesGerente,
            bool pedeCpfPrimeiroItemVenda,
            bool enviarArquivosFiscaisAutomaticamente)
        {
            // Id is a byte, so it ranges from 0 to 255. It is also used when product and duplicata
            // codes are built in IncrementarUltimoCodigoProduto and IncrementarCodigoDuplicata.
            Id = id;
            PessoaId = pessoaId;
            Identificacao = identificacao;
            Licenca = licenca;
            RegimeTributario = regimeTributario;
            NFeNumero = nfeNumero;
            NFeSerie = nfeSerie;
            NFCeNumero = nfceNumero;
            // nfceSerie arrives as a byte and widens to the int property, so through this
            // constructor the series is limited to 0–255. AtualizarNumeroNFCe can later store any
            // int.
            NFCeSerie = nfceSerie;
            NFCeCsc = nfceCSC;
            // Same widening as the series: the byte argument becomes an int, so the constructor
            // accepts only 0–255 here.
            NFCeCscNumeroOrdem = nfceCscNumeroOrdem;
            SATCodigoAssociacao = satCodigoAssociacao;
            ServidorEmail = servidorEmail;
            JurosDemora = jurosDemora;
            TipoEmpresa = tipoEmpresa;
            AmbienteNFe = ambienteNFe;
            InscricaoMunicipal = inscricaoMunicipal;
            Cnae = cnae;
            LimiteVenda = limiteVenda;
            // These two password assignments appear in the opposite order from their parameters.
            // Each one is matched by name, so the stored values are correct regardless of the
            // order.
            SenhaLiberacaoVendaLimiteExcedido = senhaLiberacaoVendaLimiteExcedido;
            SenhaLiberacaoVendaCarenciaAtraso = senhaLiberacaoVendaCarenciaAtraso;
            CarenciaAtraso = carenciaAtraso;
            Distribuidora = distribuidora;
            DralenixCodigoInterno = dralenixCodigoInterno;
            DralenixToken = dralenixToken;
            ConfirmarOperacaoFinalizarCompra = confirmarOperacaoFinalizarCompra;
            ImprimirComprovantePrazo = imprimirComprovantePrazo;
            NovaVendaFocoInicial = novaVendaFocoInicial;
            LiberacaoClienteLimiteExcedido = liberacaoClienteLimiteExcedido;
            ImpressaoComprovanteFiscalOpcional = impressaoComprovanteFiscalOpcional;
            DocumentoOpcional = documentoOpcional;
            TamanhoCodigoProdutoEtiquetaBalanca = tamanhoCodigoProdutoEtiquetaBalanca;
            RelatorioFechamentoCaixaComResumoProdutoVendidos = relatorioFechamentoCaixaComResumoProdutoVendidos;
            BuscarProdutoPorcentagem = buscarProdutoPorcentagem;
            NumeroContaContabilVenda = numeroContaContabilVenda;
            NumeroContaContabilPis = numeroContaContabilPis;
            NumeroContaContabilCofins = numeroContaContabilCofins;
            TipoTelaVenda = tipoTelaVenda;
            DataUltimoEnvioArquivosEscritorio = dataUltimoEnvioArquivosEscritorio;
            ChaveNFSe = chaveNFSe;
            ControleMarketplace = controleMarketplace;
            ObservacaoItemVenda = observacaoItemVenda;
            Logotipo = logotipo;
            Prevenda = prevenda;
            ImprimirFechamentoCaixa = imprimirFechamentoCaixa;
            PastaBackupXml = pastaBackupXml;
            PermiteEditarVenda = permiteEditarVenda;
            EtiquetaBalancaTotal = etiquetaBalancaTotal;
            ObrigaInformarBandeiraPagamento = obrigaInformarBandeiraPagamento;
            EmissaoFichaFinalizarPedido = emissaoFichaFinalizarPedido;
            UltimaFichaProduto = ultimaFichaProduto;
            UltimoCodigoProduto = ultimoCodigoProduto;
            UltimoCodigoDuplicata = ultimoCodigoDuplicata;
            PromissoriaNome = promissoriaNome;
            PromissoriaCnpj = promissoriaCnpj;
            ConsultarImendes = consultarImendes;
            DefaultImprimirVendaBobina = defaultImprimirVendaBobina;
            VendaCartaoDocumentoObrigatorio = vendaCartaoDocumentoObrigatorio;
            VendaPixDocumentoObrigatorio = vendaPixDocumentoObrigatorio;
            AgendaContasDefaultFornecedores = agendaContasDefaultFornecedores;
            ConfiguracaoProdutoCustomizado = configuracaoProdutoCustomizado;
            // The parameter is named emailCaixaFechamento while the property is
            // EMailFechamentoCaixa. Search by both names when tracing this value.
            EMailFechamentoCaixa = emailCaixaFechamento;
            DescontoAcrescimoItensVenda = descontoAcrescimoItensVenda;
            FinalizarVendaComPagamentoDinheiroComEnter = finalizarVendaComPagamentoDinheiroComEnter;
            CaixaCego = caixaCego;
            XmlNfeIdProdutoSku = xmlNfeIdProdutoSku;
            MensagemPedido = mensagemPedido;
            PastaFotos = pastaFotos;
            ImprimirPedidoFinalizarVenda = imprimirPedidoFinalizarVenda;
            ValorCupomSorteio = valorCupomSorteio;
            // Nullable, so a company may have no draw date at all. Callers reading it must handle
            // null.
            DataSorteio = dataSorteio;
            TextoPromocaoSorteio = textoPromocaoSorteio;
            ValidarClienteTelefoneUnico = validarClienteTelefoneUnico;
            ImprimirPromissoriaOpcional = imprimirPromissoriaOpcional;
            RegistrarXmlAoConfirmarOperacaoManifesto = registrarXmlAoConfirmarOperacaoManifesto;
            ImprimirResumoCartoesFechamentoCaixa = imprimirResumoCartoesFechamentoCaixa;
            SpcSolicitante = spcSolicitante;
            SpcCodigoConsultaJuridica = spcCodigoConsultaJuridica;
            SpcCodigoConsultaFisica = spcCodigoConsultaFisica;
            SpcPrazoValidadeConsultaMeses = spcPrazoValidadeConsultaMeses;
            EmissaoFichaFinalizarPrevenda = emissaoFichaFinalizarPrevenda;
            ColunaEstoqueVendaItens = colunaEstoqueVendaItens;
            VendaItemUnicoProduto = vendaItemUnicoProduto;
            // The registration date is taken from the caller as given. Nothing here fills it with
            // the current time.
            DataCadastro = dataCadastro;
            EditarPrecoTelaVenda = editarPrecoTelaVenda;
            OcultarDocumentoNaoFiscal = ocultarDocumentoNaoFiscal;
            Zalreto = zalreto;
            PrevendaImprimirPedidoFormatoComanda = prevendaImprimirPedidoFormatoComanda;
            PrevendaPerguntarImpressaoPedidoFinalizar = prevendaPerguntarImpressaoPedidoFinalizar;
            Clinica = clinica;
            SelecionarCupomFinalizarVenda = selecionarCupomFinalizarVenda;
            ArquivoBalancaMgv7 = arquivoBalancaMgv7;
            OrdemServico = ordemServico;
            PermissaoEditarCustoCompra = permissaoEditarCustoCompra;
            ImpressaoComandaFicha = impressaoComandaFicha;
            Ativa = ativa;
            EditarPrecoOrcamento = editarPrecoOrcamento;
            AssinaturaNoPedido = assinaturaNoPedido;
            PedidoBobinaMenor = pedidoBobinaMenor;
            PerguntarPrecoPrazoVenda = perguntarPrecoPrazoVenda;
            ForcarPromissoriaA4 = forcarPromissoriaA4;
            ApiEmail = apiEmail;
            ForcarPrecoPrazo = forcarPrecoPrazo;
            ProcuraCadastrosPorcentagem = procuraCadastrosPorcentagem;
            MateraToken = materaToken;
            MateraSecret = materaSecret;
            EmiteCupomAvulso = emiteCupomAvulso;
            PixChave = pixChave;
            PixNome = pixNome;
            PixCidade = pixCidade;
            DuplicataMulta = duplicataMulta;
            TelaVendaPermissoesGerente = telaVendaPermissoesGerente;
            PedeCpfPrimeiroItemVenda = pedeCpfPrimeiroItemVenda;
            EnviarArquivosFiscaisAutomaticamente = enviarArquivosFiscaisAutomaticamente;
        }

        #region Propriedades
        public byte Id { get; private set; }
        public Guid PessoaId { get; private set; }
        public string Licenca { get; private set; }
        public ERegimeTributario RegimeTributario { get; private set; }
        /// <summary>
        /// NFeNumero and NFeSerie are replaced together, only by AtualizarNumeroNFe, from a single
        /// NotaNumeroSerie.
        /// </summary>
        public int NFeNumero { get; private set; }
        public int NFeSerie { get; private set; }
        /// <summary>
        /// NFCeNumero and NFCeSerie are replaced together by AtualizarNumeroNFCe. Both are int
        /// here, although the constructor receives the series as a byte.
        /// </summary>
        public int NFCeNumero { get; private set; }
        public int NFCeSerie { get; private set; }
        public string NFCeCsc { get; private set; }
        public int NFCeCscNumeroOrdem { get; private set; }
        public string SATCodigoAssociacao { get; private set; }
        /// <summary>
        /// Neither the constructor nor any method in this class assigns AliquotaPis or
        /// AliquotaCofins, so an instance built here reports 0 for both.
        /// </summary>
        public decimal AliquotaPis { get; private set; }
        public decimal AliquotaCofins { get; private set; }
        public string Identificacao { get; private set; }
        public ConfiguracaoServidorEmail ServidorEmail { get; private set; }
        public decimal JurosDemora { get; private set; }
        public ETipoEmpresa TipoEmpresa { get; private set; }
        public EAmbienteEmissao AmbienteNFe { get; private set; }
        public string InscricaoMunicipal { get; private set; }
        public string Cnae { get; private set; }
        public decimal LimiteVenda { get; private set; }
        public string SenhaLiberacaoVendaCarenciaAtraso { get; private set; }
        public string SenhaLiberacaoVendaLimiteExcedido { get; private set; }
        public int CarenciaAtraso { get; private set; }
        public string Distribuidora { get; private set; }
        public string DralenixCodigoInterno { get; private set; }
        public string DralenixToken { get; private set; }
        public bool ConfirmarOperacaoFinalizarCompra { get; private set; }
        public bool ImprimirComprovantePrazo { get; private set; }
        public bool ImpressaoComprovanteFiscalOpcional { get; private set; }
        public ENovaVendaFocoInicial NovaVendaFocoInicial { get; private set; }
        public EEmpresaLiberacaoClienteLimiteExcedido LiberacaoClienteLimiteExcedido { get; private set; }
        public bool DocumentoOpcional { get; private set; }
        public int TamanhoCodigoProdutoEtiquetaBalanca { get; private set; }
        public bool RelatorioFechamentoCaixaComResumoProdutoVendidos { get; private set; }
        public bool BuscarProdutoPorcentagem { get; private set; }
        public string NumeroContaContabilVenda { get; private set; }
        public string NumeroContaContabilPis { get; private set; }
        public string NumeroContaContabilCofins { get; private set; }
        public ETipoTelaVenda TipoTelaVenda { get; private set; }
        public DateTime DataUltimoEnvioArquivosEscritorio { get; private set; }
        public string ChaveNFSe { get; private set; }
        public bool ControleMarketplace { get; private set; }
        public bool ObservacaoItemVenda { get; private set; }
        public byte[] Logotipo { get; private set; }
        public bool ObrigaInformarBandeiraPagamento { get; private set; }
        public bool DefaultImprimirVendaBobina { get; private set; }
        public bool VendaCartaoDocumentoObrigatorio { get; private set; }
        public bool VendaPixDocumentoObrigatorio { get; private set; }
        public bool XmlNfeIdProdutoSku { get; private set; }
        /// <summary>
        /// Replaces the stored array reference with the one given, including null. No copy is made
        /// and no content is checked.
        /// </summary>
        public void AtualizarLogotipo(byte[] logotipo)
        {
            Logotipo = logotipo;
        }
        public bool Prevenda { get; private set; }
        public bool ImprimirFechamentoCaixa { get; private set; }
        public string PastaBackupXml { get; private set; }
        public bool PermiteEditarVenda { get; private set; }
        public EEtiquetaBalancaTotal EtiquetaBalancaTotal { get; private set; }
        public bool EmissaoFichaFinalizarPedido { get; private set; }
        /// <summary>
        /// Unlike the product and duplicata counters, this value is only overwritten with the
        /// number passed to AtualizarUltimaFichaProduto. Nothing in this class increments it.
        /// </summary>
        public int UltimaFichaProduto { get; private set; }
        /// <summary>
        /// UltimoCodigoProduto and UltimoCodigoDuplicata are raw per-company counters. The codes
        /// handed out are derived from them, not equal to them.
        /// </summary>
        public int UltimoCodigoProduto { get; private set; }
        public int UltimoCodigoDuplicata { get; private set; }
        public string PromissoriaNome { get; private set; }
        public string PromissoriaCnpj { get; private set; }
        public bool ConsultarImendes { get; private set; }
        public bool AgendaContasDefaultFornecedores { get; private set; }
        public bool ConfiguracaoProdutoCustomizado { get; private set; }
        public string EMailFechamentoCaixa { get; private set; }
        public bool DescontoAcrescimoItensVenda { get; private set; }
        public bool FinalizarVendaComPagamentoDinheiroComEnter { get; private set; }
        public bool CaixaCego { get; private set; }
        public string MensagemPedido { get; private set; }
        public string PastaFotos { get; private set; }
        public bool ImprimirPedidoFinalizarVenda { get; private set; }
        public bool PrevendaPerguntarImpressaoPedidoFinalizar { get; private set; }
        public decimal ValorCupomSorteio { get; private set; }
        public DateTime? DataSorteio { get; private set; }
        public string TextoPromocaoSorteio { get; private set; }
        public bool ValidarClienteTelefoneUnico { get; private set; }
        public bool ImprimirPromissoriaOpcional { get; private set; }
        public bool RegistrarXmlAoConfirmarOperacaoManifesto { get; private set; }
        public bool ImprimirResumoCartoesFechamentoCaixa { get; private set; }
        /// <summary>
        /// SpcRegional, SpcCodigoEmpresa and SpcSenha are not constructor parameters and no method
        /// here sets them, so a new instance holds 0, 0 and null.
        /// </summary>
        public int SpcRegional { get; private set; }
        public int SpcCodigoEmpresa { get; private set; }
        public string SpcSenha { get; private set; }
        public string SpcSolicitante { get; private set; }
        public int SpcCodigoConsultaJuridica { get; private set; }
        public int SpcCodigoConsultaFisica { get; private set; }
        public int SpcPrazoValidadeConsultaMeses { get; private set; }
        public bool EmissaoFichaFinalizarPrevenda { get; private set; }
        public bool ColunaEstoqueVendaItens { get; private set; }
        public bool VendaItemUnicoProduto { get; private set; }
        public DateTime DataCadastro { get; private set; }
        public bool EditarPrecoTelaVenda { get; private set; }
        public bool OcultarDocumentoNaoFiscal { get; private set; }
        public bool Zalreto { get; private set; }
        public bool PrevendaImprimirPedidoFormatoComanda { get; private set; }
        public bool Clinica { get; private set; }
        public bool SelecionarCupomFinalizarVenda { get; private set; }
        public bool ArquivoBalancaMgv7 { get; private set; }
        public bool OrdemServico { get; private set; }
        /// <summary>
        /// PermissaoEditarCustoCompra, ImpressaoComandaFicha and Ativa have public setters, so any
        /// code can change them directly. Every other setting in this class can change only through
        /// the constructor or a method.
        /// </summary>
        public bool PermissaoEditarCustoCompra { get; set; }
        public bool ImpressaoComandaFicha { get; set; }
        public bool Ativa { get; set; }
        public bool EditarPrecoOrcamento { get; private set; }
        public bool AssinaturaNoPedido { get; private set; }
        public bool PedidoBobinaMenor { get; private set; }
        public bool PerguntarPrecoPrazoVenda { get; private set; }
        public bool ForcarPromissoriaA4 { get; private set; }
        public EApiEmail ApiEmail { get; private set; }
        public bool ForcarPrecoPrazo { get; private set; }
        public bool ProcuraCadastrosPorcentagem { get; private set; }
        public string MateraToken { get; private set; }
        public string MateraSecret { get; private set; }
        public bool EmiteCupomAvulso { get; private set; }
        #endregion

        #region Relacionamentos
        /// <summary>
        /// Navigation properties to related entities, one Pessoa and many collections. They are
        /// virtual and are neither assigned nor validated by this class.
        /// </summary>
        public virtual Pessoa Pessoa { get; set; }
        public virtual ICollection<ProdutoEstoque> Estoques { get; set; }
        public virtual ICollection<Configuracao.Entities.Estacao> Estacoes { get; set; }
        public virtual ICollection<Valores.Entities.Adquirente> Adquirentes { get; set; }
        public virtual ICollection<CaixaDiario.Entities.Caixa> Caixas { get; set; }
        public virtual ICollection<ControleFiscal.Entities.Fiscal> Fiscais { get; set; }
        public virtual ICollection<ControleCompra.Entities.Compra> Compras { get; set; }
        public virtual ICollection<BackupArquivo.Entities.BackupArquivoXml> BackupArquivoXmls { get; set; }
        public virtual ICollection<Global.Entities.Lancamento> Lancamentos { get; set; }
        public virtual GestorTributario.Entities.ImendesStatus ImendesStatus { get; set; }
        public virtual ICollection<Manifesto.Entities.Manifestacao> Manifestacoes { get; set; }
        public virtual ContadorEmpresa ContadorEmpresa { get; set; }
        public virtual ICollection<ControleInventario.Entities.Inventario> Inventarios { get; set; }
        public virtual ICollection<DefinicaoAcesso.Entities.GrupoAcesso> GruposAcesso { get; set; }
        public virtual ICollection<FornecedorConfidencial> FornecedoresConfidenciais { get; set; }
        public virtual ICollection<ProdutoDralenix> ProdutosDralenix { get; set; }
        public virtual ICollection<Valores.Entities.ContaBanco> ContaBancos { get; set; }
        public virtual ICollection<ProdutoAdicional> ProdutosAdicionais { get; set; }
        public virtual Configuracao.Entities.ConfiguracaoEnvioArquivosContador EnvioArquivosContador { get; set; }
        public virtual ICollection<ControleCondicional.Entities.CondicionalSaldo> CondicionaisSaldos { get; set; }
        public virtual ICollection<ProdutoPrecoQuantidade> PrecosPorQuantidade { get; set; }
        public virtual ICollection<ControleBalanco.Entities.Balanco> Balancos { get; set; }
        public virtual ICollection<Configuracao.Entities.EstacaoCertificadoEmpresa> Certificados { get; set; }
        public virtual ICollection<Pedido.Entities.ImpressoraComanda> ImpressorasComanda { get; set; }
        #endregion

        /// <summary>
        /// The Pix and later properties sit after the relationships region but are still plain
        /// settings, assigned only by the constructor.
        /// </summary>
        public string PixChave { get; private set; }

        public string PixNome { get; private set; }

        public string PixCidade { get; private set; }

        public decimal DuplicataMulta { get; private set; }

        public bool TelaVendaPermissoesGerente { get; private set; }

        public bool PedeCpfPrimeiroItemVenda { get; private set; }

        public bool EnviarArquivosFiscaisAutomaticamente { get; private set; }

        #region Metodos        
        /// <summary>
        /// Replaces ValidationResult on every call, so it always reflects the state at the most
        /// recent check. Mutating methods do not revalidate on their own, so call this again after
        /// any change.
        /// </summary>
        public override bool EhValido()
        {
            ValidationResult = new EmpresaScope().Validate(this);
            return ValidationResult.IsValid;
        }
        /// <summary>
        /// Overwrites thirteen sales and printing settings in one call and leaves all others
        /// untouched. The argument buscarProdutosPorcentagem feeds BuscarProdutoPorcentagem.
        /// </summary>
        public void ParametrosPadrao(
            ETipoTelaVenda tipoTelaVenda,
            bool documentoOpcional,
            bool impressaoComprovanteFiscalOpcional,
            bool imprimirComprovantePrazo,
            int tamanhoCodigoProdutoEtiquetaBalanca,
            bool controleMarketplace,
            bool observacaoItemVenda,
            bool prevenda,
            bool imprimirFechamentoCaixa,
            bool permiteEditarVenda,
            bool buscarProdutosPorcentagem,
            EEtiquetaBalancaTotal etiquetaBalancaTotal,
            bool zalreto)
        {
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
            BuscarProdutoPorcentagem = buscarProdutosPorcentagem;
            EtiquetaBalancaTotal = etiquetaBalancaTotal;
            Zalreto = zalreto;
        }

        /// <summary>
        /// Records the date passed in as the last send of files to the office. Any value is
        /// accepted, including one earlier than the stored date.
        /// </summary>
        public void ArquivosEscritorioEnviados(DateTime dataUltimoEnvio)
        {
            DataUltimoEnvioArquivosEscritorio = dataUltimoEnvio;
        }

        /// <summary>
        /// Replaces the license string as given. No format or null check is made here.
        /// </summary>
        public void AtualizarLicenca(string licenca)
        {
            Licenca = licenca;
        }

        /// <summary>
        /// The internal code and the token are always replaced together, so pass both even when
        /// only one changes.
        /// </summary>
        public void AtualizarDralenix(string dralenixCodigoInterno, string dralenixToken)
        {
            DralenixCodigoInterno = dralenixCodigoInterno;
            DralenixToken = dralenixToken;
        }

        /// <summary>
        /// Stores the given number as is, with no comparison to the current value.
        /// </summary>
        public void AtualizarUltimaFichaProduto(int ultimaFicha)
        {
            UltimaFichaProduto = ultimaFicha;
        }

        /// <summary>
        /// Advances the counter first and then builds the code from the new value. For example,
        /// with UltimoCodigoProduto 41 and Id 3, the counter becomes 42 and the method returns 42 *
        /// 100 + 3 = 4203. Each call changes state, so calling it only to preview a code consumes
        /// that number.
        /// </summary>
        public int IncrementarUltimoCodigoProduto()
        {
            UltimoCodigoProduto++;
            // Codes stay distinct across companies only while Id is below 100. With Id 100 and
            // counter 1 the result is 200, the same as Id 0 with counter 2. The product also
            // exceeds int.MaxValue once the counter passes 21474836.
            return UltimoCodigoProduto * 100 + Id; //multiplica pelo 100 para possibilitar N Empresas...
        }

        /// <summary>
        /// Works the same way as the product counter but on UltimoCodigoDuplicata. For example, a
        /// counter of 9 with Id 2 becomes 10 and returns 1002.
        /// </summary>
        public int IncrementarCodigoDuplicata()
        {
            UltimoCodigoDuplicata++;
            return UltimoCodigoDuplicata * 100 + Id; //multiplica pelo 100 para possibilitar N Empresas...
        }

        /// <summary>
        /// Copies both number and series from the command with no check against the current values,
        /// so the numbering can move backwards.
        /// </summary>
        public void AtualizarNumeroNFCe(FiscalCommands.NotaNumeroSerie notaNumeroSerie)
        {
            NFCeNumero = notaNumeroSerie.Numero;
            NFCeSerie = notaNumeroSerie.Serie;
        }

        /// <summary>
        /// Same as AtualizarNumeroNFCe, applied to the NFe number and series.
        /// </summary>
        public void AtualizarNumeroNFe(FiscalCommands.NotaNumeroSerie notaNumeroSerie)
        {
            NFeNumero = notaNumeroSerie.Numero;
            NFeSerie = notaNumeroSerie.Serie;
        }

        /// <summary>
        /// Swaps the whole email configuration object, including to null. The fields inside it are
        /// not merged.
        /// </summary>
        public void AtualizarServidorEmail(ConfiguracaoServidorEmail servidorEmail)
        {
            ServidorEmail = servidorEmail;
        }
        /// <summary>
        /// Changes only the stored regime. Nothing else in this class is recalculated when it
        /// changes.
        /// </summary>
        public void MudarRegimeTributario(ERegimeTributario regime)
        {
            RegimeTributario = regime;
        }

        /// <summary>
        /// Replaces the email API choice without touching ServidorEmail.
        /// </summary>
        public void AtualizarApiEmail(EApiEmail apiEmail)
        {
            ApiEmail = apiEmail;
        }
        #endregion
    }
}
