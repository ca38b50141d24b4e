using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cheques
{
    /// <summary>
    /// Criteria of a cheque search; its properties are the parameters of ChequeFiltroCommand,
    /// which pads Banco and NumeroCheque with zeros.
    /// </summary>
    public class ChequeFiltroViewModel
    {
        public byte EmpresaId { get; set; }
        public Guid? CaixaAberturaId { get; set; }
        public ETipoChequeFiltro Tipo { get; set; }
        public DateTime? DataLancamentoInicial { get; set; }
        public DateTime? DataLancamentoFinal { get; set; }
        public DateTime? DataVencimentoInicial { get; set; }
        public DateTime? DataVencimentoFinal { get; set; }
        public string Banco { get; set; }
        public string NumeroCheque { get; set; }
        public string Emitente { get; set; }
        public DateTime? DataVencimento { get; set; }
        public decimal Valor { get; set; }
    }
}
