/*
 * A plain description-and-amount pair with public setters and no validation.
 */
namespace DRAMEREL.Domain.Dashboard.Commands
{
    public class DadosVendaViewCommand
    {
        public string Descricao { get; set; }
        public decimal Valor { get; set; }
    }
}
