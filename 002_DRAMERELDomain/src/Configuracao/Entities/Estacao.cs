/*
 * Describes one workstation: its fiscal document type, printers, certificate, SAT and TEF
 * settings, scale, drawer and self-service options. The full constructor copies every argument
 * without checks. Rules apply only when EhValido runs EstacaoScope, which stores its outcome in
 * ValidationResult. The optional cash register and default user are nullable ids with matching
 * navigation properties, and Certificados holds per-company certificate rows.
 */
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Configuracao.Enums;
using DRAMEREL.Domain.Configuracao.Scopes;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Configuracao.Entities
{
    public class Estacao : Entity
    {
        /// <summary>
        /// Protected, so code outside the class hierarchy can only build a station through the full
        /// constructor.
        /// </summary>
        protected Estacao() { }

        /// <summary>
        /// Every argument is stored as given, with no defaults or checks. An invalid value, such as
        /// an empty name, is only caught later by EhValido.
        /// </summary>
        public Estacao(Guid id, string nomeEstacao, Guid? caixaId, ETipoDocumentoFiscal tipoDocumentoFiscal,
            string impressoraFiscal, string impressoraCozinha, string certificadoSerialNumber, string certificadoSenha,
            string satCodigoAtivacao, int satNumeroCaixa, string ultimoLogin, ETipoTef tipoTef, int tefIdEmpresa,
            int tefIdFilial, int tefPdv, string tefIpServidor, int tefPortaPinpad, ELayoutImpressao layoutImpressao,
            string impressoraSistema, bool balancaCheckout, bool reciboImpressoBobinaFiscal,
            Guid? usuarioDefaultId, bool autoAtendimento, bool gaveta, string pastaTef, string exeTef,
            EProtocoloBalancaCheckout protocoloBalancaCheckout)
        {
            Id = id;
            NomeEstacao = nomeEstacao;
            CaixaId = caixaId;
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
            UsuarioDefaultId = usuarioDefaultId;
            AutoAtendimento = autoAtendimento;
            Gaveta = gaveta;
            PastaTef = pastaTef;
            ExeTef = exeTef;
            ProtocoloBalancaCheckout = protocoloBalancaCheckout;
        }

        public string NomeEstacao { get; private set; }
        /// <summary>
        /// Null when no cash register id is given.
        /// </summary>
        public Guid? CaixaId { get; private set; }
        public ETipoDocumentoFiscal TipoDocumentoFiscal { get; private set; }
        public string ImpressoraFiscal { get; private set; }
        public string ImpressoraCozinha { get; private set; }
        public string CertificadoSerialNumber { get; private set; }
        public string CertificadoSenha { get; private set; }
        public string SatCodigoAtivacao { get; private set; }
        public int SatNumeroCaixa { get; private set; }
        public string UltimoLogin { get; private set; }
        public ETipoTef TipoTef { get; private set; }
        public int TefIdEmpresa { get; private set; }
        public int TefIdFilial { get; private set; }
        public int TefPdv { get; private set; }
        public string TefIpServidor { get; private set; }
        public int TefPortaPinpad { get; private set; }
        public ELayoutImpressao LayoutImpressao { get; private set; }
        public string ImpressoraSistema { get; private set; }
        public bool BalancaCheckout { get; private set; }
        public EProtocoloBalancaCheckout ProtocoloBalancaCheckout { get; private set; }
        public bool ReciboImpressoBobinaFiscal { get; private set; }
        /// <summary>
        /// Optional in general, but EstacaoScope requires a value whenever AutoAtendimento is true.
        /// </summary>
        public Guid? UsuarioDefaultId { get; private set; }
        public bool AutoAtendimento { get; private set; }
        public bool Gaveta { get; private set; }
        public string PastaTef { get; private set; }
        public string ExeTef { get; private set; }

        #region Auto Relacionamento

        /// <summary>
        /// These navigation properties have public setters and are not assigned by the constructor,
        /// so they stay null until other code sets them.
        /// </summary>
        public virtual Caixa Caixa { get; set; }
        public virtual Usuario UsuarioDefault { get; set; }

        #endregion Auto Relacionamento

        /// <summary>
        /// Public setter and not initialized here, so the collection is null until assigned.
        /// </summary>
        public virtual ICollection<EstacaoCertificadoEmpresa> Certificados { get; set; }

        /// <summary>
        /// Requires a non-empty name of at most 100 characters, valid enum values for
        /// TipoDocumentoFiscal and LayoutImpressao, an ImpressoraFiscal of at most 300 characters,
        /// and a default user when AutoAtendimento is set. Other fields are not checked.
        /// </summary>
        public override bool EhValido()
        {
            var validation = new EstacaoScope();

            ValidationResult = validation.Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
