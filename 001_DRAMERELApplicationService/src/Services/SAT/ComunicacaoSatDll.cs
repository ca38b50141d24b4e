/*
 * Wraps the native SAT library dllSat.dll behind IComunicacaoSat. Each public I-prefixed method
 * forwards its arguments to one P/Invoke export and returns that export's IntPtr result converted
 * with ToString. Before the call, XmlDocument arguments become their InnerXml text, and the
 * certificate-type enum and UF code become ints. The class keeps no state between calls, so the
 * caller passes the session number and activation code every time. Any exception raised during a
 * call, including a missing DLL or export, is caught and returned as a Portuguese error message
 * instead of being thrown.
 */
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Interfaces.SAT;
using DRAMEREL.ApplicationService.Services.SAT.Enums;
using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace DRAMEREL.ApplicationService.Services.SAT {
    /// <summary>
    /// The class has no instance fields, so one instance can be shared freely. Each result depends
    /// only on the arguments and on what the native library returns.
    /// </summary>
    public class ComunicacaoSatDll : IComunicacaoSat {
        #region Members
        /// <summary>
        /// This is a bare file name with no directory, so the library is found through the
        /// platform's normal search for native libraries. If it cannot be found, the first call to
        /// any import throws DllNotFoundException, which the wrapper's catch turns into its error
        /// text.
        /// </summary>
        public const string PATH = "dllSat.dll";

        #endregion

        #region Methods DLLs
        /// <summary>
        /// No CallingConvention is given, so the platform default is used. MarshalAs(LPStr) passes
        /// each string as a null-terminated ANSI char pointer. The native exports must take their
        /// arguments in exactly the order and types declared here, or the call corrupts its
        /// arguments.
        /// </summary>
        [DllImport(PATH, EntryPoint = "ConsultarStatusOperacional")]
        internal static extern IntPtr ConsultarStatusOperacional(int sessao, [MarshalAs(UnmanagedType.LPStr)] string codAtivacao);

        /// <summary>
        /// dados carries the whole sale XML as one string, which IEnviarDadosVenda takes from
        /// XmlDocument.InnerXml.
        /// </summary>
        [DllImport(PATH, EntryPoint = "EnviarDadosVenda")]
        internal static extern IntPtr EnviarDadosVenda(int sessao, [MarshalAs(UnmanagedType.LPStr)] string cod, [MarshalAs(UnmanagedType.LPStr)] string dados);

        /// <summary>
        /// chave and dadoscancel are passed through unchanged from ICancelarUltimaVenda: the access
        /// key as given, and the cancellation XML as InnerXml text.
        /// </summary>
        [DllImport(PATH, EntryPoint = "CancelarUltimaVenda")]
        internal static extern IntPtr CancelarUltimaVenda(int sessao, [MarshalAs(UnmanagedType.LPStr)] string cod, [MarshalAs(UnmanagedType.LPStr)] string chave, [MarshalAs(UnmanagedType.LPStr)] string dadoscancel);

        /// <summary>
        /// This has the same argument shape as EnviarDadosVenda; ITestaFimAFim supplies the XML
        /// text.
        /// </summary>
        [DllImport(PATH, EntryPoint = "TesteFimAFim")]
        internal static extern IntPtr TesteFimAFim(int sessao, [MarshalAs(UnmanagedType.LPStr)] string cod, [MarshalAs(UnmanagedType.LPStr)] string dados);

        [DllImport(PATH, EntryPoint = "ConsultarSAT")]
        internal static extern IntPtr ConsultarSAT(int sessao);

        /// <summary>
        /// The first int is the session of this call, and sessao_a_ser_consultada is a separate
        /// session number handed to the library as the one to look up.
        /// </summary>
        [DllImport(PATH, EntryPoint = "ConsultarNumeroSessao")]
        internal static extern IntPtr ConsultarNumeroSessao(int sessao, [MarshalAs(UnmanagedType.LPStr)] string cod, int sessao_a_ser_consultada);

        /// <summary>
        /// tipoCert and uf are plain ints. IAtivarSat casts the ETipoCertificado value to its
        /// underlying integer and parses the UF string, so the native side receives numbers rather
        /// than text.
        /// </summary>
        [DllImport(PATH, EntryPoint = "AtivarSAT")]
        internal static extern IntPtr AtivarSAT(int sessao, int tipoCert, [MarshalAs(UnmanagedType.LPStr)] string cod_Ativacao, [MarshalAs(UnmanagedType.LPStr)] string cnpj, int uf);

        [DllImport(PATH, EntryPoint = "ComunicarCertificadoICPBRASIL")]
        internal static extern IntPtr ComunicarCertificadoICPBRASIL(int sessao, [MarshalAs(UnmanagedType.LPStr)] string cod, [MarshalAs(UnmanagedType.LPStr)] string csr);

        /// <summary>
        /// xmlConfig receives the configuration document as InnerXml text from
        /// IConfiguraIterfaceDeRede.
        /// </summary>
        [DllImport(PATH, EntryPoint = "ConfigurarInterfaceDeRede")]
        internal static extern IntPtr ConfigurarInterfaceDeRede(int sessao, [MarshalAs(UnmanagedType.LPStr)] string cod, [MarshalAs(UnmanagedType.LPStr)] string xmlConfig);

        [DllImport(PATH, EntryPoint = "AssociarAssinatura")]
        internal static extern IntPtr AssociarAssinatura(int sessao, [MarshalAs(UnmanagedType.LPStr)] string cod, [MarshalAs(UnmanagedType.LPStr)] string cnpj, [MarshalAs(UnmanagedType.LPStr)] string sign_cnpj);

        [DllImport(PATH, EntryPoint = "DesbloquearSAT")]
        internal static extern IntPtr DesbloquearSAT(int sessao, [MarshalAs(UnmanagedType.LPStr)] string cod_ativacao);

        [DllImport(PATH, EntryPoint = "BloquearSAT")]
        internal static extern IntPtr BloquearSAT(int sessao, [MarshalAs(UnmanagedType.LPStr)] string cod_ativacao);

        /// <summary>
        /// The five arguments must stay in this order, because the native export reads them by
        /// position: session, activation code, option number, new code and confirmation.
        /// </summary>
        [DllImport(PATH, EntryPoint = "TrocarCodigoDeAtivacao")]
        internal static extern IntPtr TrocarCodigoDeAtivacao(
                                                 int sessao, [MarshalAs(UnmanagedType.LPStr)] string cod_ativacao,
                                                 int opcao, [MarshalAs(UnmanagedType.LPStr)] string nova_senha,
                                                 [MarshalAs(UnmanagedType.LPStr)] string conf_senha);

        [DllImport(PATH, EntryPoint = "ExtrairLogs")]
        internal static extern IntPtr ExtrairLogs(
                                          int sessao,
                                          [MarshalAs(UnmanagedType.LPStr)] string cod_ativacao);

        [DllImport(PATH, EntryPoint = "AtualizarSoftwareSAT")]
        internal static extern IntPtr AtualizarSoftwareSAT(int sessao,
                                                [MarshalAs(UnmanagedType.LPStr)] string cod_ativacao);
        #endregion

        #region Methods DLLs

        /// <summary>
        /// Associar assinatura do Contribuinte
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <param name="cnpjInclude"></param>
        /// <param name="assinaturaBase64CNPJs"></param>
        /// <returns></returns>
        public string IAssociarAssinatura(int numeroSessao, string codigoAtivacao, string cnpjInclude, string assinaturaBase64CNPJs) {

            // The try covers the native call itself, so a missing export
            // (EntryPointNotFoundException) or a missing DLL also lands in the catch.
            try {
                IntPtr r = AssociarAssinatura(numeroSessao, codigoAtivacao, cnpjInclude, assinaturaBase64CNPJs);
                return r.ToString();
            } catch (Exception E) {
                // The error text is returned rather than thrown, so it has the same type as a
                // normal result. A caller can only tell the two apart by content: the fixed
                // Portuguese phrase, then Strings.CrLf(), then the exception message.
                return "Não foi possível associar a os CNPJs!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Ativar a sessão do SAT!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="tipoCertificado"></param>
        /// <param name="codigoAtivacao"></param>
        /// <param name="cnpjContribuinte"></param>
        /// <param name="codigoUf"></param>
        /// <returns></returns>
        public string IAtivarSat(int numeroSessao, ETipoCertificado tipoCertificado, string codigoAtivacao, string cnpjContribuinte, string codigoUf) {

            try {
                // int.Parse runs inside the try, before the native call. For codigoUf "35" the
                // library receives 35. A non-numeric, null or out-of-range value throws
                // FormatException, ArgumentNullException or OverflowException, and the method
                // returns the activation error text without reaching AtivarSAT.
                IntPtr r = AtivarSAT(numeroSessao, (int)tipoCertificado, codigoAtivacao, cnpjContribuinte, int.Parse(codigoUf));
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível ativar o SAT!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Atualizar o software do SAT
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <returns></returns>
        public string IAtualizarSoftwareSAT(int numeroSessao, string codigoAtivacao) {

            try {
                // Only the session number and activation code are passed; the library receives no
                // update data through this call.
                IntPtr r = AtualizarSoftwareSAT(numeroSessao, codigoAtivacao);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível ativar o atualizar Software SAT!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Método que bloqueia o Sat!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <returns></returns>
        public string IBloquearSAT(int numeroSessao, string codigoAtivacao) {

            try {
                // This follows the same pattern as every wrapper here: call, ToString, and a catch
                // that returns text.
                IntPtr r = BloquearSAT(numeroSessao, codigoAtivacao);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível bloquear o SAT!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Método que Cancelar venda!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <param name="chaveAcesso"></param>
        /// <param name="xmlCancelamento"></param>
        /// <returns></returns>
        public string ICancelarUltimaVenda(int numeroSessao, string codigoAtivacao, string chaveAcesso, ref XmlDocument xmlCancelamento) {

            try {
                // xmlCancelamento.InnerXml is read before CancelarUltimaVenda runs. A null
                // document therefore throws NullReferenceException inside the try, and the
                // cancellation error text is returned without any native call.
                IntPtr r = CancelarUltimaVenda(numeroSessao, codigoAtivacao, chaveAcesso, xmlCancelamento.InnerXml);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível cancelar a venda!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Método para comunicar certificado ICPBRASIL!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <param name="certificado"></param>
        /// <returns></returns>
        public string IComunicarCertificadoICPBrasil(int numeroSessao, string codigoAtivacao, string certificado) {

            try {
                // certificado is forwarded as the string it arrived as; this method does no
                // conversion or encoding of its own.
                IntPtr r = ComunicarCertificadoICPBRASIL(numeroSessao, codigoAtivacao, certificado);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível comunicar o certificado ICP-Brasil!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Método para configurar interface de rede!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <param name="configuracao"></param>
        /// <returns></returns>
        public string IConfiguraIterfaceDeRede(int numeroSessao, string codigoAtivacao, XmlDocument configuracao) {

            try {
                // InnerXml serializes the whole document into one string for the library. A null
                // configuration fails here and yields the network-interface error text.
                IntPtr r = ConfigurarInterfaceDeRede(numeroSessao, codigoAtivacao, configuracao.InnerXml);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível configurar a interface de rede!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Método para consultar número da sessão!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <param name="numeroSessaoConsulta"></param>
        /// <returns></returns>
        public string IConsultarNumeroSessao(int numeroSessao, string codigoAtivacao, int numeroSessaoConsulta) {

            try {
                // Both session numbers go through unchanged. numeroSessaoConsulta is separate from
                // the number identifying this call.
                IntPtr r = ConsultarNumeroSessao(numeroSessao, codigoAtivacao, numeroSessaoConsulta);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível consultar o número da sessão!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Método para consultar Status Operacional!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <returns></returns>
        public string IConsultarStatusOperacional(int numeroSessao, string codigoAtivacao) {

            try {
                // This is the only path in the class to ConsultarStatusOperacional; it needs just
                // the session number and activation code.
                IntPtr r = ConsultarStatusOperacional(numeroSessao, codigoAtivacao);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível consultar status operacional!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Método para desbloquear o SAT!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <returns></returns>
        public string IDesbloquearSAT(int numeroSessao, string codigoAtivacao) {

            try {
                // DesbloquearSAT takes the same two arguments as BloquearSAT, so only the chosen
                // export differs between the two wrappers.
                IntPtr r = DesbloquearSAT(numeroSessao, codigoAtivacao);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível desbloquear o SAT!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Método para enviar dados da venda!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <param name="xmlVenda"></param>
        /// <returns></returns>
        public string IEnviarDadosVenda(int numeroSessao, string codigoAtivacao, ref XmlDocument xmlVenda) {

            try {
                // The sale is sent as the document's InnerXml text. A null xmlVenda throws inside
                // the try and returns the sale error text.
                IntPtr r = EnviarDadosVenda(numeroSessao, codigoAtivacao, xmlVenda.InnerXml);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível enviar dados da venda!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Método para extrair logs!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <returns></returns>
        public string IExtrairLogs(int numeroSessao, string codigoAtivacao) {

            try {
                // ExtrairLogs receives only the session and activation code. Whatever it produces
                // comes back through the same IntPtr-to-string conversion.
                IntPtr r = ExtrairLogs(numeroSessao, codigoAtivacao);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível extrair logs!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }


        /// <summary>
        /// Método para testar fim a fim!
        /// </summary>
        /// <param name="numeroSessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <param name="xmlVenda"></param>
        /// <returns></returns>
        public string ITestaFimAFim(int numeroSessao, string codigoAtivacao, XmlDocument xmlVenda) {

            try {
                // The XML is sent the same way as in IEnviarDadosVenda, but through the
                // TesteFimAFim export.
                IntPtr r = TesteFimAFim(numeroSessao, codigoAtivacao, xmlVenda.InnerXml);
                return r.ToString();
            } catch (Exception E) {
                return "Não foi possível testar fim a fim!" + Strings.CrLf() + "Mensagem: " + E.Message;
            }
        }

        #endregion
    }
}
