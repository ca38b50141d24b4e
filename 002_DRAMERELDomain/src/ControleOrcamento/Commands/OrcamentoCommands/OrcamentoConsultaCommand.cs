/*
 * Flat read model for one row of a budget listing: the budget's key and entry date, client and
 * employee ids and names, and its four totals.
 */
using System;

namespace DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands
{
    public class OrcamentoConsultaCommand
    {
        public Guid     OrcamentoId     { get; set; }
        public DateTime DataLancamento  { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no client id.
        /// </summary>
        public Guid?    ClienteId       { get; set; }
        public Guid     FuncionarioId   { get; set; }
        public string   NomeCliente     { get; set; }
        public string   NomeFuncionario { get; set; }
        public decimal  TotalBruto      { get; set; }
        public decimal  TotalDesconto   { get; set; }
        public decimal  TotalAcrescimo  { get; set; }
        public decimal  TotalLiquido    { get; set; }
    }
}
