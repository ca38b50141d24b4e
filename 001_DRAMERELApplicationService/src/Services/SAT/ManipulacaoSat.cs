/*
 * Drives a SAT fiscal device for point-of-sale sales. It builds sale and cancellation XML from
 * view models and cached login data, passes it to the device through an IComunicacaoSat
 * implementation, and turns each raw reply into a typed return object. Every device operation
 * follows one pattern: refresh the cached operational status, mark the instance busy, call the
 * device, convert the result string, then clear the busy flag. Issuer data is loaded from
 * LoginCache the first time CnpjSoftwareHouse is read, so the XML builders read that property
 * before using the contributor fields. EnviarVenda is the full sale path and ends in a
 * DanfeViewModel filled from the device's XML reply.
 */
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Interfaces.SAT;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;

namespace DRAMEREL.ApplicationService.Services.SAT
{
    
    /// <summary>
    /// Per-instance state: the lazily loaded issuer data, the last status reply with its call
    /// counter, and a busy flag that makes device calls through this instance wait for one another.
    /// </summary>
    public class ManipulacaoSat
    {
        /// <summary>
        /// Subscribers receive user-facing text. Aviso carries the offline warnings from
        /// AtualizarStatusOperacional, and MensagemErro carries the failure message when
        /// EnviarDadosVenda gets no CF-e back.
        /// </summary>
        public delegate void AvisoDelegate(string aviso);
        public delegate void MensagemErroDelegate(string mensagemErro);
        public event MensagemErroDelegate? MensagemErro;
        public event AvisoDelegate? Aviso;

        /// <summary>
        /// These issuer fields stay null or default until the CnpjSoftwareHouse getter fills them.
        /// EmitenteSerializado and ProdutoSerializado read them directly, so they depend on that
        /// getter having run.
        /// </summary>
        string _cnpjContribuinte;
        string _ieContribuinte;
        string _imContribuinte;
        private string _codigoAtivacao;
        private string _codigoVinculacao;
        private int _numeroCaixa;
        private DRAMEREL.Domain.Cadastros.Enums.ERegimeTributario _regimeTributario;

        private global::AutoMapper.IMapper _mapper;

        /// <summary>
        /// Also acts as the loader. While the backing field is empty, reading it copies the issuer
        /// document, IE, municipal registration, association signature, activation code, register
        /// number and tax regime from LoginCache, then sets the fixed software-house CNPJ. The load
        /// therefore runs once per instance, and later LoginCache changes are not seen. The
        /// interpolated strings in CancelarVenda and ConstruirXmlVenda read this property before
        /// _codigoVinculacao and _numeroCaixa, so both fields are populated when they are used.
        /// </summary>
        private string CnpjSoftwareHouse
        {
            get
            {
                if (_cnpjSoftwareHouse == "")
                {
                    var emp = Domain.Autenticacao.LoginCache.Empresa;
                    var est = Domain.Autenticacao.LoginCache.Estacao;
                    _cnpjContribuinte = emp.Pessoa.CpfCnpj.Documento;
                    _ieContribuinte = emp.Pessoa.IE;
                    _imContribuinte = emp.InscricaoMunicipal;

                    _cnpjSoftwareHouse = "11222333000181";
                    _codigoAtivacao = est.SatCodigoAtivacao;
                    _codigoVinculacao = emp.SATCodigoAssociacao;
                    _numeroCaixa = est.SatNumeroCaixa;
                    _regimeTributario = emp.RegimeTributario;
                }
                return _cnpjSoftwareHouse;
            }
        }
        string _cnpjSoftwareHouse = "";
        /// <summary>
        /// Every device call in this class goes through this single instance.
        /// </summary>
        private IComunicacaoSat _equipamento = new ComunicacaoSatDll();
        SATRetornoConsultarStatusOperacional _statusOperacional;
        /// <summary>
        /// Counts AtualizarStatusOperacional calls. It is set back from 25 to 1, so it stays well
        /// inside byte range.
        /// </summary>
        byte ContConsultaStatus;

        public ManipulacaoSat (global::AutoMapper.IMapper mapper) {
            _mapper = mapper;
        }

        public SATRetornoConsultarStatusOperacional StatusOperacional
        {
            get { return _statusOperacional; }
        }

        /// <summary>
        /// Cancels the sale identified by the access key. It builds a CFeCanc document with the
        /// "CFe"-prefixed key in chCanc, the issuer ide data and empty emit, dest and total groups,
        /// then sends it under a fresh random session number. The register number is padded to
        /// three digits, so 7 becomes "007".
        /// </summary>
        public SATRetornoEnivarDadosVenda CancelarVenda(string chaveAcesso)
        {
            XmlDocument xmlVenda = new XmlDocument();
            xmlVenda.LoadXml($@"<?xml version=""1.0"" encoding=""utf-8""?><CFeCanc><infCFe chCanc=""CFe{chaveAcesso}""><ide><CNPJ>{CnpjSoftwareHouse}</CNPJ><signAC>{_codigoVinculacao}</signAC><numeroCaixa>{_numeroCaixa.ToString("000")}</numeroCaixa></ide><emit/><dest/><total/></infCFe></CFeCanc>");
            return CancelarUltimaVenda(GerarNumeroSessao(), chaveAcesso, ref xmlVenda);
        }

        /// <summary>
        /// Re-queries the device only when no status is cached, when the last reply was offline, or
        /// when the counter reaches 25; otherwise it returns the cached reply. An online device is
        /// therefore polled on the first call and then once every 24 calls. Every device wrapper
        /// except ConsultarStatusOperacional calls this first, which keeps the two methods from
        /// calling each other in a loop.
        /// </summary>
        public SATRetornoConsultarStatusOperacional AtualizarStatusOperacional()
        {
            ContConsultaStatus++;
            if (_statusOperacional == null || !_statusOperacional.Online || ContConsultaStatus == 25)
            {
                // The session number is the current time of day as an integer, so a call at
                // 14:05:09 uses 140509.
                _statusOperacional = ConsultarStatusOperacional(Convert.ToInt32(DateTime.Now.ToString("HHmmss")), Domain.Autenticacao.LoginCache.Estacao.SatCodigoAtivacao);
                if (_statusOperacional != null && _statusOperacional.Retorno && !_statusOperacional.Online)
                {
                    // Warnings fire only on the very first call and when the counter reaches 25. A
                    // device that stays offline is re-queried on every call in between without
                    // repeating the warning. More than one day without SEFAZ contact adds the day
                    // count to the text.
                    if (ContConsultaStatus == 1 || ContConsultaStatus == 25)
                    {
                        if (_statusOperacional.DiasSemComunicacaoSefaz > 1)
                        {
                            Aviso?.Invoke("Seu equipamento SAT está sem conexão com a internet a " + _statusOperacional.DiasSemComunicacaoSefaz.ToString() + " dias!" + Strings.CrLf() + "É necessário a correção de acesso a internet para evitar o bloqueio do aparelho." + Strings.CrLf() + "Verifique o cabo de rede ou o acesso de rede sem fio, em caso de problemas acione um técnico em rede.");
                        }
                        else
                        {
                            Aviso?.Invoke("Seu equipamento SAT está sem conexão com a internet!" + Strings.CrLf() + "É necessário a correção de acesso a internet para evitar o bloqueio do aparelho." + Strings.CrLf() + "Verifique o cabo de rede ou o acesso de rede sem fio, em caso de problemas acione um técnico em rede.");
                        }
                    }
                }
                // After the reset the next call counts 2, so the cycle is 24 calls long.
                if (ContConsultaStatus == 25)
                    ContConsultaStatus = 1;
            }
            return _statusOperacional;
        }

        /// <summary>
        /// Reads the first dEmi and hEmi elements by fixed positions: dEmi as yyyyMMdd and hEmi as
        /// HHmmss. A missing element or a shorter string throws rather than returning a default.
        /// </summary>
        public DateTime DataEmissaoSat (XmlDocument xmlSat)
        {
            string dEmi = xmlSat.GetElementsByTagName("dEmi")[0].InnerText;
            string hEmi = xmlSat.GetElementsByTagName("hEmi")[0].InnerText;
            return new DateTime(int.Parse(dEmi.Substring(0, 4)), int.Parse(dEmi.Substring(4, 2)), int.Parse(dEmi.Substring(6, 2)), int.Parse(hEmi.Substring(0, 2)), int.Parse(hEmi.Substring(2, 2)), int.Parse(hEmi.Substring(4, 2)));
        }

        bool _ocupado;
        /// <summary>
        /// Setting true while already busy polls every 500 ms until another caller sets false, then
        /// claims the flag. Setting false, or setting true while idle, takes effect at once. The
        /// wrappers set it true before each device call and false after it.
        /// </summary>
        public bool Ocupado
        {
            get { return _ocupado; }
            set
            {
                if (value && _ocupado)
                {
                    while (_ocupado)
                    {
                        Thread.Sleep(500);
                    }
                }
                _ocupado = value;
            }
        }

        /// <summary>
        /// A numeric result is taken as the address of an ANSI string returned by the device
        /// library. The text is read from that pointer, turned back into bytes with the system
        /// default code page and decoded as UTF-8, which restores UTF-8 text that was read
        /// byte-wise as ANSI. Any non-numeric value is returned unchanged.
        /// </summary>
        private string ConvertString(string valor)
        {
            string retorno = "";
            if (Strings.IsNumeric(valor, false))
            {
                retorno = Marshal.PtrToStringAnsi(new IntPtr(long.Parse(valor)));
                byte[] iso = Encoding.Default.GetBytes(retorno);
                retorno = Encoding.UTF8.GetString(iso);
            }
            else
            {
                retorno = valor;
            }
            return retorno;
        }

        /// <summary>
        /// Follows the shared wrapper pattern with the station's activation code from LoginCache.
        /// Carrega fills the reply; if an exception is thrown, the default return object carries
        /// the failure text and exception message in mensagemSEFAZ.
        /// </summary>
        public SATRetornoPadrao AssociarAssinatura(int numeroSessao, string cnpjInclude, string assinaturaBase64CNPJs)
        {
            AtualizarStatusOperacional();
            SATRetornoPadrao retorno = new SATRetornoPadrao();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IAssociarAssinatura(numeroSessao, Domain.Autenticacao.LoginCache.Estacao.SatCodigoAtivacao, cnpjInclude, assinaturaBase64CNPJs)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível associar a os CNPJs!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        /// <summary>
        /// Takes the activation code from LoginCache rather than from a parameter, together with
        /// the certificate type, contributor CNPJ and state code supplied by the caller.
        /// </summary>
        public SATRetornoAtivarSAT AtivarSAT(int numeroSessao, Enums.ETipoCertificado tipoCertificado, string cnpjContribuinte, string codigoUF)
        {
            AtualizarStatusOperacional();
            SATRetornoAtivarSAT retorno = new SATRetornoAtivarSAT();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IAtivarSat(numeroSessao, tipoCertificado, Domain.Autenticacao.LoginCache.Estacao.SatCodigoAtivacao, cnpjContribuinte, codigoUF)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível ativar o SAT!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        /// <summary>
        /// This wrapper, like BloquearSAT, DesbloquearSAT and ExtrairLogs, sends the activation
        /// code passed by the caller instead of reading LoginCache.
        /// </summary>
        public SATRetornoPadrao AtualizarSoftwareSAT(int numeroSessao, string codigoAtivacao)
        {
            AtualizarStatusOperacional();
            SATRetornoPadrao retorno = new SATRetornoPadrao();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IAtualizarSoftwareSAT(numeroSessao, codigoAtivacao)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível ativar o atualizar Software SAT!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        public SATRetornoPadrao BloquearSAT (int numeroSessao, string codigoAtivacao)
        {
            AtualizarStatusOperacional();
            SATRetornoPadrao retorno = new SATRetornoPadrao();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IBloquearSAT(numeroSessao, codigoAtivacao)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível bloquear o SAT!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        /// <summary>
        /// The key is sent with the "CFe" prefix. xmlCancelamento is passed by reference, so the
        /// device layer may hand back a different document in it.
        /// </summary>
        public SATRetornoEnivarDadosVenda CancelarUltimaVenda(int numeroSessao, string chaveAcesso, ref XmlDocument xmlCancelamento)
        {
            AtualizarStatusOperacional();
            SATRetornoEnivarDadosVenda retorno = new SATRetornoEnivarDadosVenda();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.ICancelarUltimaVenda(numeroSessao, Domain.Autenticacao.LoginCache.Estacao.SatCodigoAtivacao, "CFe" + chaveAcesso, ref xmlCancelamento)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível cancelar a venda!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        /// <summary>
        /// Sends the certificate text with the station's activation code. A failure produces the
        /// same fallback message shape as the other wrappers.
        /// </summary>
        public SATRetornoPadrao ComunicarCertificadoICPBrasil(int numeroSessao, string certificado)
        {
            AtualizarStatusOperacional();
            SATRetornoPadrao retorno = new SATRetornoPadrao();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IComunicarCertificadoICPBrasil(numeroSessao, Domain.Autenticacao.LoginCache.Estacao.SatCodigoAtivacao, certificado)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível cancelar a venda!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        /// <summary>
        /// Passes the caller's network configuration document unchanged, together with the
        /// station's activation code.
        /// </summary>
        public SATRetornoPadrao ConfiguraIterfaceDeRede(int numeroSessao, XmlDocument configuracao)
        {
            AtualizarStatusOperacional();
            SATRetornoPadrao retorno = new SATRetornoPadrao();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IConfiguraIterfaceDeRede(numeroSessao, Domain.Autenticacao.LoginCache.Estacao.SatCodigoAtivacao, configuracao)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível configurar a interface de rede!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        /// <summary>
        /// Creates a new Random on each call and returns a value from 0 to 999998, because the
        /// upper bound of Next is exclusive. EnviarVenda and CancelarVenda use it as their session
        /// number.
        /// </summary>
        public int GerarNumeroSessao()
        {
            Random rand = new Random();
            return rand.Next(0, 999999);
        }

        /// <summary>
        /// Asks the device about the earlier session numeroSessaoConsulta while this call itself
        /// runs under numeroSessao.
        /// </summary>
        public SATRetornoPadrao ConsultarNumeroSessao(int numeroSessao, int numeroSessaoConsulta)
        {
            AtualizarStatusOperacional();
            SATRetornoPadrao retorno = new SATRetornoPadrao();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IConsultarNumeroSessao(numeroSessao, Domain.Autenticacao.LoginCache.Estacao.SatCodigoAtivacao, numeroSessaoConsulta)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível consultar o número da sessão!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        /// <summary>
        /// Does not call AtualizarStatusOperacional, because that method calls this one. It still
        /// claims the busy flag, so it waits for any device call already in progress on this
        /// instance.
        /// </summary>
        public SATRetornoConsultarStatusOperacional ConsultarStatusOperacional(int numeroSessao, string codigoAtivacao)
        {
            SATRetornoConsultarStatusOperacional retorno = new SATRetornoConsultarStatusOperacional();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IConsultarStatusOperacional(numeroSessao, codigoAtivacao)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível consultar status operacional!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        public SATRetornoPadrao DesbloquearSAT(int numeroSessao, string codigoAtivacao)
        {
            AtualizarStatusOperacional();
            SATRetornoPadrao retorno = new SATRetornoPadrao();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IDesbloquearSAT(numeroSessao, codigoAtivacao)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível desbloquear o SAT!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        /// <summary>
        /// Runs the full sale: stores a new session number in nota.CodigoChave, builds the CFe XML,
        /// sends it, and returns null when the reply carries no CF-e document. Otherwise AutoMapper
        /// seeds a DanfeViewModel from the sale, and the remaining fields come from the returned
        /// XML and the reply. _numeroCaixa is filled at this point because ConstruirXmlVenda has
        /// already read CnpjSoftwareHouse.
        /// </summary>
        public ViewModels.ControleFiscal.DanfeViewModel EnviarVenda(ViewModels.ControleFiscal.FiscalViewModel nota)
        {
            nota.CodigoChave = GerarNumeroSessao();
            XmlDocument xmlVenda = ConstruirXmlVenda(nota);
            var retornoVenda = EnviarDadosVenda(
                    nota.CodigoChave,
                    ref xmlVenda
                );
            if (retornoVenda != null && retornoVenda.arquivoCFeBase64.RetornaCampo() == "")
                return null;

            var danfe = _mapper.Map<ViewModels.ControleFiscal.DanfeViewModel>(nota);

            XmlDocument xmlRetorno = new XmlDocument();
            xmlRetorno.LoadXml(retornoVenda.arquivoCFeBase64);

            // The reply text is loaded as XML and must have a CFe root with an infCFe child. Any
            // Id attribute, in any letter case, supplies the access key with its first three
            // characters dropped; this matches the "CFe" prefix that the cancel methods add back.
            var infNFe = xmlRetorno.SelectSingleNode("CFe").SelectSingleNode("infCFe");

            string DigestValue = "";

            foreach (XmlAttribute attr in infNFe.Attributes)
            {
                if (attr.Name.ToLower() == "id")
                {
                    danfe.ChaveAcesso = attr.Value.Substring(3);
                }
            }
            danfe.NumeroNota = int.Parse(infNFe.SelectSingleNode("ide").SelectSingleNode("nCFe").InnerText);
            danfe.Serie = _numeroCaixa;
            DigestValue = xmlRetorno.GetElementsByTagName("DigestValue")[0].InnerText;
            danfe.DataNota = DataEmissaoSat(xmlRetorno);
            danfe.Natureza = nota.Natureza;
            // timeStamp is read by position as yyyyMMddHHmmss.
            danfe.DataAutorizacao = new DateTime(
                int.Parse(retornoVenda.timeStamp.Substring(0, 4)),
                int.Parse(retornoVenda.timeStamp.Substring(4, 2)),
                int.Parse(retornoVenda.timeStamp.Substring(6, 2)),
                int.Parse(retornoVenda.timeStamp.Substring(8, 2)),
                int.Parse(retornoVenda.timeStamp.Substring(10, 2)),
                int.Parse(retornoVenda.timeStamp.Substring(12, 2)));
            danfe.Protocolo = retornoVenda.assinaturaQRCODE;
            danfe.DigestValue = DigestValue;
            danfe.Xml = xmlRetorno.InnerXml;
            return danfe;
        }

        /// <summary>
        /// Groups are written in a fixed order: ide, emit, dest, one det per product, an empty
        /// total, then pgto with one MP per payment. CnpjSoftwareHouse is read first, inside ide,
        /// which loads the issuer fields for EmitenteSerializado and the tax regime used in each
        /// det.
        /// </summary>
        private XmlDocument ConstruirXmlVenda(ViewModels.ControleFiscal.FiscalViewModel nota)
        {
            StringBuilder sb = new StringBuilder();
            XmlDocument xmlVenda = new XmlDocument();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<CFe>");
            sb.Append("<infCFe versaoDadosEnt=\"0.07\">");
            sb.Append("<ide>");
            sb.Append($"<CNPJ>{CnpjSoftwareHouse}</CNPJ>");
            sb.Append($"<signAC>{_codigoVinculacao}</signAC>");
            sb.Append($"<numeroCaixa>{_numeroCaixa.ToString("000")}</numeroCaixa>");
            sb.Append("</ide>");
            sb.Append(EmitenteSerializado().ToString());
            sb.Append(DestinatarioSerializado(nota.Cpf.RetornaNumeros()).ToString());

            // Items are numbered as nItem starting at 1, in list order.
            int cont = 0;
            foreach (var item in nota.Produtos)
            {
                cont++;
                sb.Append(ProdutoSerializado(item, cont).ToString());
            }
            sb.Append("<total />");
            sb.Append("<pgto>");
            
            foreach (var item in nota.Pagamentos)
            {
                sb.Append(SerializarPagamento(item));
            }

            sb.Append("</pgto>");
            sb.Append("</infCFe>");
            sb.Append("</CFe>");
            xmlVenda.LoadXml(sb.ToString());

            return xmlVenda;
        }

        /// <summary>
        /// Payment codes of 16 and above are sent as 99, and lower codes as two digits, so 3
        /// becomes "03" and 17 becomes "99". The amount is formatted by RetornaMoedaXml.
        /// </summary>
        private StringBuilder SerializarPagamento(ViewModels.ControleFiscal.FiscalPagamentoViewModel pag)
        {
            int meioPagamento = (int)pag.FormaPagamento;
            if (meioPagamento >= 16) meioPagamento = 99;

            StringBuilder sb = new StringBuilder();
            sb.Append("<MP>");
            sb.Append($"<cMP>{meioPagamento.ToString("00")}</cMP>");
            sb.Append($"<vMP>{pag.Valor.RetornaMoedaXml()}</vMP>");
            sb.Append("</MP>");
            return sb;
        }
        /// <summary>
        /// Writes a card group with the integration type, the acquirer CNPJ digits, a two-digit
        /// brand code and the NSU as authorization code. An empty NSU is replaced by "1".
        /// </summary>
        private StringBuilder SerializarPagamentoCartao(ViewModels.ControleFiscal.FiscalPagamentoCartaoViewModel cartao)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<card>");
            sb.Append($"<tpIntegra>{((int)cartao.TipoIntegracao).ToString()}</tpIntegra>");
            sb.Append($"<CNPJ>{cartao.CnpjAdquirente.RetornaNumeros()}</CNPJ>");
            sb.Append($"<tBand>{((int)cartao.BandeiraCartao).ToString("00")}</tBand>");
            sb.Append($"<cAut>{(cartao.NSU == "" ? "1" : cartao.NSU)}</cAut>");
            sb.Append("</card>");

            return sb;
        }

        /// <summary>
        /// Serialises one det item: prod, then imposto with ICMS (unless the item is exempt), PIS
        /// and COFINS. A non-blank ANP code marks a fuel item, which changes the quantity check,
        /// unit price precision and indRegra, and adds an ANP observation.
        /// </summary>
        private StringBuilder ProdutoSerializado(ViewModels.ControleFiscal.FiscalProdutoViewModel produto, int cont)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<det nItem=\"" + cont.ToString() + "\">");
            sb.Append("<prod>");
            sb.Append("<cProd>" + produto.ProdutoId.ToString() + "</cProd>");
            // cEAN is written only when the barcode has digits beyond leading zeros, does not
            // start with seven zeros, and passes ValidacaoCore.CodigoBarrasValido; otherwise the
            // element is left out.
            if (produto.CodigoBarra.RemoveZerosEsquerda() != "" && !produto.CodigoBarra.StartsWith("0000000")
                && ValidacaoCore.CodigoBarrasValido(produto.CodigoBarra))
            {
                sb.Append("<cEAN>" + produto.CodigoBarra + "</cEAN>");
            }
            sb.Append("<xProd>" + produto.Descricao.LimpaTexto() + "</xProd>");
            sb.Append("<NCM>" + produto.Ncm.RetornaNumeros() + "</NCM>");
            //se for combustivel confere se o total do item esta de acordo com quantidade * preco
            //se nao estiver ajusta quantidade
            if (produto.CodigoAnp.RetornaCampo() != "")
            {
                // The expected total is quantity times price, truncated to cents. On a mismatch, a
                // unit price is rederived from TotalBruto over the quantity rounded to 4 places,
                // and the quantity becomes TotalBruto over that price, rounded to 4 places. The
                // result is written back into produto. For example, with quantity 0.33333, price
                // 3.00 and total 1.00: the truncated total is 0.99, the rederived price is
                // 1/0.3333 ≈ 3.0003, and the new quantity is 1/3.0003 ≈ 0.3333.
                decimal totalCalc = Math.Truncate(produto.Quantidade * produto.Preco * 100) / 100;
                if (produto.TotalBruto != totalCalc)
                {
                    produto.Quantidade =
                        Math.Round(produto.TotalBruto / Math.Round(produto.TotalBruto / Math.Round(produto.Quantidade, 4), 4), 4);
                }
            }
            sb.Append("<CFOP>" + produto.Cfop.RetornaNumeros() + "</CFOP>");
            sb.Append("<uCom>" + produto.Unidade.LimpaTexto() + "</uCom>");
            sb.Append("<qCom>" + produto.Quantidade.RetornaMoedaXml(4) + "</qCom>");
            // Fuel unit prices use precision 3 and other items precision 2. indRegra is T for fuel
            // and A otherwise.
            sb.Append("<vUnCom>" + produto.Preco.RetornaMoedaXml(produto.CodigoAnp.RetornaCampo() != "" ? 3 : 2) + "</vUnCom>");
            sb.Append("<indRegra>" + (produto.CodigoAnp.RetornaCampo() != ""?"T":"A") + "</indRegra>");
            // vDesc and vOutro are written only for positive values.
            if (produto.Desconto > 0)
            {
                sb.Append("<vDesc>" + produto.Desconto.RetornaMoedaXml() + "</vDesc>");
            }
            if (produto.Outros > 0)
            {
                sb.Append("<vOutro>" + produto.Outros.RetornaMoedaXml() + "</vOutro>");
            }
            if (produto.CodigoAnp.RetornaCampo() != "")
            {
                sb.Append("<obsFiscoDet  xCampoDet=\"Cod. Produto ANP\">");
                sb.Append("<xTextoDet>" + produto.CodigoAnp.RetornaNumeros() + "</xTextoDet>");
                sb.Append("</obsFiscoDet>");
            }
            sb.Append("</prod>");
            sb.Append("<imposto>");
            // vItem12741 is written only when the item's tax total is positive.
            if (produto.TotalTributos > 0)
            {
                sb.Append("<vItem12741>" + produto.TotalTributos.RetornaMoedaXml() + "</vItem12741>");
            }
            // Exempt items get no ICMS group at all. Under the normal regime, Tributado becomes
            // ICMS00, using CST 20 with an effective rate when a base reduction exists. Every
            // other tribute type becomes ICMS40 with CST 60, 40 or 41.
            if (produto.Tributo != Domain.ControleFiscal.Enums.EFiscalTributo.Isento)
            {
                sb.Append("<ICMS>");
                if (_regimeTributario == Domain.Cadastros.Enums.ERegimeTributario.Normal)
                {
                    if (produto.Tributo == Domain.ControleFiscal.Enums.EFiscalTributo.Tributado)
                    {
                        sb.Append("<ICMS00>");
                        sb.Append("<Orig>" + ((int)produto.OrigemMercadoria).ToString() + "</Orig>");
                        if (produto.ReducaoBaseCalculoIcms == 0)
                        {
                            sb.Append("<CST>00</CST>");
                            sb.Append("<pICMS>" + produto.AliquotaIcmsIss.RetornaMoedaXml() + "</pICMS>");
                        }
                        else
                        {
                            sb.Append("<CST>20</CST>");
                            // The effective rate is the rate minus rate × reduction / 100. For
                            // example, 18 with a 33.33 reduction gives 18 − 5.9994 = 12.0006
                            // before formatting.
                            sb.Append("<pICMS>" + (produto.AliquotaIcmsIss- ((produto.AliquotaIcmsIss * produto.ReducaoBaseCalculoIcms)/100)).RetornaMoedaXml() + "</pICMS>");
                        }
                        sb.Append("</ICMS00>");
                    }
                    else
                    {
                        sb.Append("<ICMS40>");
                        sb.Append("<Orig>" + ((int)produto.OrigemMercadoria).ToString() + "</Orig>");
                        if (produto.Tributo == Domain.ControleFiscal.Enums.EFiscalTributo.SubstituicaoTributaria)
                        {
                            sb.Append("<CST>60</CST>");
                        }
                        else if (produto.Tributo == Domain.ControleFiscal.Enums.EFiscalTributo.ICMSCobradoAnteriormente)
                        {
                            sb.Append("<CST>40</CST>");
                        }
                        else
                        {
                            sb.Append("<CST>41</CST>");
                        }
                        sb.Append("</ICMS40>");
                    }
                }
                else
                {
                    // Any regime other than Normal uses the Simples Nacional groups. These are
                    // ICMSSN102 with CSOSN 102, 500 or 300, or, for Outros, ICMSSN900 with a rate
                    // computed as in the CST 20 case.
                    if (produto.Tributo != Domain.ControleFiscal.Enums.EFiscalTributo.Outros)
                    {
                        sb.Append("<ICMSSN102>");
                        sb.Append("<Orig>" + ((int)produto.OrigemMercadoria).ToString() + "</Orig>");
                        if (produto.Tributo == Domain.ControleFiscal.Enums.EFiscalTributo.Tributado)
                            sb.Append("<CSOSN>102</CSOSN>");
                        else if (produto.Tributo == Domain.ControleFiscal.Enums.EFiscalTributo.SubstituicaoTributaria)
                            sb.Append("<CSOSN>500</CSOSN>");
                        else
                            sb.Append("<CSOSN>300</CSOSN>");
                        sb.Append("</ICMSSN102>");
                    }
                    else
                    {
                        sb.Append("<ICMSSN900>");
                        sb.Append("<Orig>" + ((int)produto.OrigemMercadoria).ToString() + "</Orig>");
                        sb.Append("<CSOSN>900</CSOSN>");

                        if (produto.ReducaoBaseCalculoIcms == 0)
                        {
                            sb.Append("<pICMS>" + produto.AliquotaIcmsIss.RetornaMoedaXml() + "</pICMS>");
                        }
                        else
                        {
                            sb.Append("<pICMS>" + (produto.AliquotaIcmsIss - ((produto.AliquotaIcmsIss * produto.ReducaoBaseCalculoIcms) / 100)).RetornaMoedaXml() + "</pICMS>");
                        }

                        sb.Append("</ICMSSN900>");
                    }
                }
                sb.Append("</ICMS>");
            }
            sb.Append(SerializarPisCofins("PIS", (int)produto.CstPisCofins, produto.BasePisCofins, produto.AliquotaPis));
            sb.Append(SerializarPisCofins("COFINS", (int)produto.CstPisCofins, produto.BasePisCofins, produto.AliquotaCofins));
            sb.Append("</imposto>");
            sb.Append("</det>");
            return sb;
        }

        /// <summary>
        /// Writes one PIS or COFINS group named after pisCofins. Outside the normal regime it
        /// writes only the SN subgroup with CST 49. In the normal regime, CST 50–56, 60–67, 70–75,
        /// 98 and 99 go to Outr with base and rate. CST 49 and 4–9 go to NT, except 5, which goes
        /// to Aliq with a zero base. Any other CST becomes Aliq with CST 01 when the rate is
        /// nonzero, or NT with CST 06 when it is zero.
        /// </summary>
        private StringBuilder SerializarPisCofins(string pisCofins, int cst, decimal basePisCofins, decimal aliquota)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<" + pisCofins + ">");
            if (_regimeTributario != Domain.Cadastros.Enums.ERegimeTributario.Normal)
            {
                sb.Append("<" + pisCofins + "SN>");
                sb.Append("<CST>49</CST>");
                sb.Append("</" + pisCofins + "SN>");
            }
            else
            {
                if ((cst >= 50 && cst <= 56) || (cst >= 60 && cst <= 67) || (cst >= 70 && cst <= 75) || cst == 98 || cst == 99)
                {
                    sb.Append("<" + pisCofins + "Outr>");
                    sb.Append("<CST>" + cst.ToString("00") + "</CST>");
                    sb.Append("<vBC>" + basePisCofins.RetornaMoedaXml() + "</vBC>");
                    // The percentage is divided by 100 before formatting with precision 4, so 1.65
                    // is sent as 0.0165.
                    sb.Append("<p" + pisCofins + ">" + (aliquota / 100).RetornaMoedaXml(4) + "</p" + pisCofins + ">");
                    sb.Append("</" + pisCofins + "Outr>");
                }
                else if (cst == 49 || (cst >= 4 && cst <= 9))
                {
                    if (cst == 5)
                    {
                        sb.Append("<" + pisCofins + "Aliq>");
                        sb.Append("<CST>05</CST>");
                        sb.Append("<vBC>" + decimal.Zero.RetornaMoedaXml() + "</vBC>");
                        sb.Append("<p" + pisCofins + ">" + (aliquota / 100).RetornaMoedaXml(4) + "</p" + pisCofins + ">");
                        sb.Append("</" + pisCofins + "Aliq>");
                    }
                    else
                    {
                        sb.Append("<" + pisCofins + "NT>");
                        sb.Append("<CST>" + cst.ToString("00") + "</CST>");
                        sb.Append("</" + pisCofins + "NT>");
                    }
                }
                else
                {
                    if (aliquota != decimal.Zero)
                    {
                        sb.Append("<" + pisCofins + "Aliq>");
                        sb.Append("<CST>01</CST>");
                        sb.Append("<vBC>" + basePisCofins.RetornaMoedaXml() + "</vBC>");
                        sb.Append("<p" + pisCofins + ">" + (aliquota / 100).RetornaMoedaXml(4) + "</p" + pisCofins + ">");
                        sb.Append("</" + pisCofins + "Aliq>");
                    }
                    else
                    {
                        sb.Append("<" + pisCofins + "NT>");
                        sb.Append("<CST>06</CST>");
                        sb.Append("</" + pisCofins + "NT>");
                    }
                }
            }
            sb.Append("</" + pisCofins + ">");
            return sb;
        }

        /// <summary>
        /// An 11-character document is written as CPF and any other non-empty one as CNPJ. Null or
        /// empty produces a self-closing dest.
        /// </summary>
        private StringBuilder DestinatarioSerializado(string documento)
        {
            StringBuilder sb = new StringBuilder();
            if (documento != null && documento != "")
            {
                sb.Append("<dest>");
                if (documento.Length == 11)
                {
                    sb.Append("<CPF>" + documento + "</CPF>");
                }
                else
                {
                    sb.Append("<CNPJ>" + documento + "</CNPJ>");
                }
                sb.Append("</dest>");
            }
            else
            {
                sb.Append("<dest/>");
            }
            return sb;
        }

        /// <summary>
        /// Reads the issuer fields loaded by the CnpjSoftwareHouse getter. IM is written only when
        /// non-empty, and indRatISSQN is left out when cancelamento is true.
        /// </summary>
        private StringBuilder EmitenteSerializado(bool cancelamento = false)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<emit>");
            sb.Append($"<CNPJ>{_cnpjContribuinte.RetornaNumeros()}</CNPJ>");
            sb.Append($"<IE>{_ieContribuinte.RetornaNumeros()}</IE>");
            if (!string.IsNullOrEmpty(_imContribuinte))
            {
                sb.Append("<IM>" + _imContribuinte + "</IM>");
            }
            if (!cancelamento)
                sb.Append("<indRatISSQN>N</indRatISSQN>");
            sb.Append("</emit>");
            return sb;
        }
        /// <summary>
        /// Sends the sale with the station's activation code. xmlVenda is passed by reference, so
        /// the later diagnostic save writes whatever document the device layer leaves in it.
        /// </summary>
        public SATRetornoEnivarDadosVenda EnviarDadosVenda(int numeroSessao, ref XmlDocument xmlVenda, bool enviandoSocket = false)
        {
            AtualizarStatusOperacional();
            SATRetornoEnivarDadosVenda retorno = new SATRetornoEnivarDadosVenda();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IEnviarDadosVenda(numeroSessao, Domain.Autenticacao.LoginCache.Estacao.SatCodigoAtivacao, ref xmlVenda)));
            }
            catch (Exception ex)
            {
                // If the reply was already loaded with "ERRO" as its session number, its own
                // message is kept after the prefix. Otherwise the exception message is used.
                if (retorno.NumeroSessao.ToUpper() == "ERRO")
                {
                    retorno.mensagem = "Não foi possível enviar dados da venda!" + Strings.CrLf() + retorno.mensagem;
                }
                else
                {
                    retorno.mensagem = "Não foi possível enviar dados da venda!" + Strings.CrLf() + "Mensagem: " + ex.Message;
                }
            }
            Ocupado = false;
            // When no CF-e came back, the sent XML replaces C:\TEMP\NotaErro.xml, the raw reply
            // overwrites C:\TEMP\SatRetorno.txt, and MensagemErro is raised. With enviandoSocket
            // set, all of this is skipped, including the event.
            if (retorno.arquivoCFeBase64 == "" && !enviandoSocket)
            {
                if(!System.IO.Directory.Exists(@"C:\TEMP"))
                {
                    System.IO.Directory.CreateDirectory(@"C:\TEMP");
                }
                string arquivoErroXML = @"C:\TEMP\NotaErro.xml";
                if (System.IO.File.Exists(arquivoErroXML))
                {
                    System.IO.File.Delete(arquivoErroXML);
                }
                xmlVenda.Save(arquivoErroXML);

                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(@"C:\TEMP\SatRetorno.txt", false))
                {

                    sw.WriteLine(retorno.StringRetorno);

                    sw.Flush();
                    sw.Close();
                }

                MensagemErro?.Invoke(retorno.mensagem);
            }
            return retorno;
        }

        /// <summary>
        /// Uses the caller's activation code and the shared wrapper pattern, with
        /// SATRetornoExtrairLogs as the parsed reply.
        /// </summary>
        public SATRetornoExtrairLogs ExtrairLogs(int numeroSessao, string codigoAtivacao)
        {
            AtualizarStatusOperacional();
            SATRetornoExtrairLogs retorno = new SATRetornoExtrairLogs();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.IExtrairLogs(numeroSessao, codigoAtivacao)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível extrair logs!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

        /// <summary>
        /// Sends a test sale document with the station's activation code from LoginCache. The
        /// document is passed by value here, unlike the sale and cancel calls.
        /// </summary>
        public SATRetornoTesteFimAFim TestaFimAFim (int numeroSessao, XmlDocument xmlVenda)
        {
            AtualizarStatusOperacional();
            SATRetornoTesteFimAFim retorno = new SATRetornoTesteFimAFim();
            Ocupado = true;
            try
            {
                retorno.Carrega(ConvertString(_equipamento.ITestaFimAFim(numeroSessao, Domain.Autenticacao.LoginCache.Estacao.SatCodigoAtivacao, xmlVenda)));
            }
            catch (Exception ex)
            {
                retorno.mensagemSEFAZ = "Não foi possível realizar o teste fim a fim!" + Strings.CrLf() + "Mensagem: " + ex.Message;
            }
            Ocupado = false;
            return retorno;
        }

    }
}
