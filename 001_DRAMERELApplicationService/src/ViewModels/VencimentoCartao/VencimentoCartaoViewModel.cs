/*
 * Represents one selectable card receivable row: sale and posting links, dates, instalment label,
 * adquirente and supplier, brand, NSU, card type, gross amount and commission.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.VencimentoCartao
{
    public class VencimentoCartaoViewModel
    {
        public bool Selecionado { get; set; }
        public Guid? VendaId { get; set; }
        public Guid LancamentoId { get; set; }
        public Guid FinanceiroValorId { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public string Parcela { get; set; }
        public Guid AdquirenteId { get; set; }
        public string NomeFornecedor { get; set; }
        public string NomeBandeira { get; set; }
        public string Nsu { get; set; }
        public decimal Valor { get; set; }
        public ETipoCartao TipoCartao { get; set; }
        public decimal ValorComissao { get; set; }

        /// <summary>
        /// Recomputed on every read. For example, Valor 100 and ValorComissao 2.5 give 97.5.
        /// </summary>
        public decimal ValorLiquido => Valor - ValorComissao;        
        public byte CartaoBanceiraId { get; set; }
    }
}
