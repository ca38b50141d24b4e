/*
 * Describes one duplicata: the Pessoa, due date, amount, instalment text, source financial entry
 * id and duplicata number.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class DuplicataViewModel
    {
        public PessoaViewModel Pessoa { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal Valor { get; set; }
        public string Numero { get; set; }
        public Guid FinanceiroValorId { get; set; }
        public int NumeroDuplicata { get; set; }
    }
}
