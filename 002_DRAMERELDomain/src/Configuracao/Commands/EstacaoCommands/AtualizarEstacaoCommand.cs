/*
 * Full replacement state for an existing station: fiscal document type, printers, certificate,
 * SAT, TEF, scale, drawer and self-service settings. The constructor fills only the properties
 * declared on BaseEstacaoCommand. Certificados is not set here and must be assigned before
 * dispatch, because EstacaoCommandHandler iterates it. In that handler, CaixaId from this command
 * is used only when the stored station has no caixa.
 */
using System;
using DRAMEREL.Domain.Configuracao.Enums;

namespace DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands
{
    public class AtualizarEstacaoCommand : BaseEstacaoCommand
    {
        /// <summary>
        /// The parameter order differs from the Estacao constructor the handler calls (here caixaId
        /// comes before nomeEstacao), so map fields by name when editing either list.
        /// </summary>
        public AtualizarEstacaoCommand(
            Guid id,
            Guid caixaId,
            string nomeEstacao,
            ETipoDocumentoFiscal tipoDocumentoFiscal,
            string impressoraFiscal,
            string impressoraCozinha,
            string certificadoSerialNumber,
            string certificadoSenha,
            string satCodigoAtivacao,
            int satNumeroCaixa,
            string ultimoLogin,
            ETipoTef tipoTef,
            int tefIdEmpresa,
            int tefIdFilial,
            int tefPdv,
            string tefIpServidor,
            int tefPortaPinpad,
            ELayoutImpressao layoutImpressao,
            string impressoraSistema,
            bool balancaCheckout,
            bool reciboImpressoBobinaFiscal,
            Guid? usuarioDefaultId,
            bool autoAtendimento,
            bool gaveta,
            string pastaTef,
            string exeTef,
            EProtocoloBalancaCheckout protocoloBalancaCheckout
        )
        {
            Id = id;
            CaixaId = caixaId;
            NomeEstacao = nomeEstacao;
            TipoDocumentoFiscal = tipoDocumentoFiscal;
            ImpressoraFiscal = impressoraFiscal;
            ImpressoraCozinha = impressoraCozinha;
            CertificadoSerialNumber = certificadoSerialNumber;
            CertificadoSenha = certificadoSenha;
            SatCodigoAtivacao = satCodigoAtivacao;
            SatNumeroCaixa = satNumeroCaixa;
            UltimoLogin = ultimoLogin;
            TipoTef = tipoTef;
            TefIdEmpresa = tefIdEmpresa;
            TefIdFilial = tefIdFilial;
            TefPdv = tefPdv;
            TefIpServidor = tefIpServidor;
            TefPortaPinpad = tefPortaPinpad;
            LayoutImpressao = layoutImpressao;
            ImpressoraSistema = impressoraSistema;
            BalancaCheckout = balancaCheckout;
            ReciboImpressoBobinaFiscal = reciboImpressoBobinaFiscal;
            // UsuarioDefaultId may be null and is handed to Estacao as is.
            UsuarioDefaultId = usuarioDefaultId;
            AutoAtendimento = autoAtendimento;
            Gaveta = gaveta;
            PastaTef = pastaTef;
            ExeTef = exeTef;
            ProtocoloBalancaCheckout = protocoloBalancaCheckout;
        }
    }
}
