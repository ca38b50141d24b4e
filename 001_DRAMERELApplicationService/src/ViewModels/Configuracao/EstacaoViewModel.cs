/*
 * Gathers one workstation's settings around a Guid id: fiscal document type and printers, a
 * station-level certificate, SAT, TEF and checkout-scale options, and an optional register and
 * default user.
 */
using DRAMEREL.Domain.Configuracao.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Configuracao
{
    /// <summary>
    /// A workstation: its register, printers, SAT, TEF and scale settings, default user and one
    /// certificate per company. The insert and update handlers read Certificados, so it is never
    /// null.
    /// </summary>
    public class EstacaoViewModel
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, so a station can be saved with no register.
        /// </summary>
        public Guid? CaixaId { get; set; }
        public string NomeEstacao { get; set; }
        public ETipoDocumentoFiscal TipoDocumentoFiscal { get; set; }
        public string ImpressoraFiscal { get; set; }
        public string ImpressoraCozinha { get; set; }
        /// <summary>
        /// A station-level certificate and PIN, alongside the per-company entries in Certificados.
        /// </summary>
        public string CertificadoSerialNumber { get; set; }
        public string CertificadoSenha { get; set; }
        public string SatCodigoAtivacao { get; set; }
        public int SatNumeroCaixa { get; set; }
        public string UltimoLogin { get; set; }
        /// <summary>
        /// TEF settings: company, branch, PDV and pinpad port as ints, server address as text, plus
        /// the folder and executable in PastaTef and ExeTef.
        /// </summary>
        public ETipoTef TipoTef { get; set; }
        public int TefIdEmpresa { get; set; }
        public int TefIdFilial { get; set; }
        public int TefPdv { get; set; }
        public string TefIpServidor { get; set; }
        public int TefPortaPinpad { get; set; }
        public ELayoutImpressao LayoutImpressao { get; set; }
        public string ImpressoraSistema { get; set; }
        public bool BalancaCheckout { get; set; }
        public EProtocoloBalancaCheckout ProtocoloBalancaCheckout { get; set; }
        public bool ReciboImpressoBobinaFiscal { get; set; }
        /// <summary>
        /// Nullable, so a station may have no default user.
        /// </summary>
        public Guid? UsuarioDefaultId { get; set; }
        public bool AutoAtendimento { get; set; }
        public bool Gaveta { get; set; }
        public string PastaTef { get; set; }
        public string ExeTef { get; set; }
        public List<EstacaoCertificadoEmpresaViewModel> Certificados { get; set; } = new List<EstacaoCertificadoEmpresaViewModel>();
    }
}
