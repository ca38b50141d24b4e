/*
 * Discount entry that by default describes no discount: code NAOTEMDESCONTO, empty Data, and zero
 * Taxa and Valor.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterDescontoViewModel
    {
        public string CodigoDesconto { get; set; } = "NAOTEMDESCONTO";

        public string Data { get; set; } = "";

        public decimal Taxa { get; set; }

        public decimal Valor { get; set; }
    }
}
