/*
 * Pairs an ETipoCartao card type with a value for the acquirer and brand summaries.
 */
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class ResumoValoreAdquirenteTipoCartaoValorCommand
    {
        public ETipoCartao TipoCartao { get; set; }
        public decimal Valor { get; set; }
    }
}
