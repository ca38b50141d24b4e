/*
 * Abstract base for commands carrying a whole fiscal note: identifiers, number and series, dates,
 * operation and freight enums, monetary totals, emission settings, situation and authorization
 * results. Every property has a protected setter, so only derived command classes can fill them.
 * AtribuirNumeroNota is the only public member that changes state after construction.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands
{
    public abstract class BaseFiscalCommand : Command
    {
        public Guid Id { get; protected set; }
        public Guid PessoaId { get; protected set; }
        public int NumeroNota { get; protected set; }
        public int Serie { get; protected set; }
        public DateTime DataNota { get; protected set; }
        public Guid FiscalNaturezaId { get; protected set; }
        public EFiscalTipoOperacao Operacao { get; protected set; }
        public EFiscalModalidadeFrete ModalidadeFrete { get; protected set; }
        /// <summary>
        /// Nullable, unlike DataNota and DataAutorizacao, so a note may carry no DataSaida at all.
        /// </summary>
        public DateTime? DataSaida { get; protected set; }
        public decimal TotalProduto { get; protected set; }
        public decimal TotalDesconto { get; protected set; }
        public decimal TotalIpi { get; protected set; }
        public decimal BaseIcms { get; protected set; }
        public decimal TotalIcms { get; protected set; }
        public decimal BaseIcmsSt { get; protected set; }
        public decimal TotalIcmsSt { get; protected set; }
        public decimal TotalPis { get; protected set; }
        public decimal TotalCofins { get; protected set; }
        public decimal TotalFrete { get; protected set; }
        public decimal TotalServico { get; protected set; }
        public decimal TotalOutros { get; protected set; }
        public decimal TotalFCP { get; protected set; }
        /// <summary>
        /// TotalNota is stored as given; nothing in this class derives it from the other totals or
        /// checks it against them.
        /// </summary>
        public decimal TotalNota { get; protected set; }
        public decimal AliquotaUf { get; protected set; }
        public EFiscalTipoEmissao TipoEmissao { get; protected set; }
        public string Modelo { get; protected set; }
        public string Cpf { get; protected set; }
        public int CodigoChave { get; protected set; }
        /// <summary>
        /// EmpresaId is a byte, so it can only hold values 0 through 255.
        /// </summary>
        public byte EmpresaId { get; protected set; }
        public EFiscalSituacaoDocumento Situacao { get; protected set; }
        public EFiscalConsumidor Consumidor { get; protected set; }
        public EFiscalPresencaConsumidor PresencaConsumidor { get; protected set; }
        public string Observacao { get; protected set; }
        public string Xml { get; protected set; }
        public string Protocolo { get; protected set; }
        public DateTime DataAutorizacao { get; protected set; }
        public string ChaveAcesso { get; protected set; }
        public string DigestValue { get; protected set; }

        /// <summary>
        /// Sets NumeroNota and Serie together and overwrites any earlier pair; there is no range or
        /// duplicate check, so any int, including zero or a negative, is accepted.
        /// </summary>
        public void AtribuirNumeroNota(int numeroNota, int serie)
        {
            NumeroNota = numeroNota;
            Serie = serie;
        }
    }
}
