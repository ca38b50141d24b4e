/*
 * Complete state for creating a new station, with the same fields as AtualizarEstacaoCommand,
 * filled the same way into the properties inherited from BaseEstacaoCommand. EstacaoCommandHandler
 * turns it into an Estacao, validates it and inserts it together with its certificates.
 * Certificados must therefore be assigned before dispatch, even though this constructor leaves it
 * unset.
 */
using System;
using DRAMEREL.Domain.Configuracao.Enums;

namespace DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands
{
    public class InserirEstacaoCommand : BaseEstacaoCommand
    {
        /// <summary>
        /// CaixaId is stored here, but the insert handler takes the caixa from LoginCache.CaixaId
        /// instead. The parameter order also differs from Estacao's, where nomeEstacao precedes
        /// caixaId.
        /// </summary>
        public InserirEstacaoCommand(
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
            // UsuarioDefaultId may be null and is passed to Estacao unchanged.
            UsuarioDefaultId = usuarioDefaultId;
            AutoAtendimento = autoAtendimento;
            Gaveta = gaveta;
            PastaTef = pastaTef;
            ExeTef = exeTef;
            ProtocoloBalancaCheckout = protocoloBalancaCheckout;
        }
    }
}
