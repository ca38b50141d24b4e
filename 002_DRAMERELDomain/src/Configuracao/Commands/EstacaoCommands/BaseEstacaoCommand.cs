/*
 * Shared property set for the insert and update station commands. It lets EstacaoCommandHandler
 * build an Estacao from either command with the same field mapping. Setters are protected, so
 * values come only from the derived constructors. The exception is Certificados, which is publicly
 * settable and holds the per-company certificate entries.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Configuracao.Enums;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands
{
    public abstract class BaseEstacaoCommand : Command
    {
        public Guid Id { get; protected set; }
        public string NomeEstacao { get; protected set; }
        public Guid CaixaId { get; protected set; }
        public ETipoDocumentoFiscal TipoDocumentoFiscal { get; protected set; }
        public string ImpressoraFiscal { get; protected set; }
        public string ImpressoraCozinha { get; protected set; }
        public string CertificadoSerialNumber { get; protected set; }
        /// <summary>
        /// This station-level certificate password is passed straight to Estacao. It is separate
        /// from the per-company passwords in Certificados.
        /// </summary>
        public string CertificadoSenha { get; protected set; }
        public string SatCodigoAtivacao { get; protected set; }
        public int SatNumeroCaixa { get; protected set; }
        public string UltimoLogin { get; protected set; }
        public ETipoTef TipoTef { get; protected set; }
        public int TefIdEmpresa { get; protected set; }
        public int TefIdFilial { get; protected set; }
        public int TefPdv { get; protected set; }
        public string TefIpServidor { get; protected set; }
        public int TefPortaPinpad { get; protected set; }
        public ELayoutImpressao LayoutImpressao { get; protected set; }
        public string ImpressoraSistema { get; protected set; }
        public bool BalancaCheckout { get; protected set; }
        public bool ReciboImpressoBobinaFiscal { get; protected set; }
        public Guid? UsuarioDefaultId { get; protected set; }
        public bool AutoAtendimento { get; protected set; }
        public bool Gaveta { get; protected set; }
        public string PastaTef { get; protected set; }
        public string ExeTef { get; protected set; }
        public EProtocoloBalancaCheckout ProtocoloBalancaCheckout { get; protected set; }
        /// <summary>
        /// Each entry becomes an EstacaoCertificadoEmpresa keyed by this command's Id and the
        /// entry's EmpresaId. On update, existing pairs are updated and new ones inserted; pairs
        /// missing from the list are left untouched. A null list makes both handlers throw.
        /// </summary>
        public List<CertificadoCommand> Certificados { get; set; }
    }
}
