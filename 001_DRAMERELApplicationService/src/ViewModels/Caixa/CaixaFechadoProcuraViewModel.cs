/*
 * Holds one shift row of the search, built either through the empty constructor and property
 * setters or all at once through the six-argument constructor.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// A row of the closed register search; DataFechamento is null while the shift is open.
    /// </summary>
    public class CaixaFechadoProcuraViewModel
    {
        /// <summary>
        /// Leaves each property at its default: Guid.Empty ids and null strings.
        /// </summary>
        public CaixaFechadoProcuraViewModel()
        {
        }

        /// <summary>
        /// Copies each argument to its property as given, with no checks.
        /// </summary>
        public CaixaFechadoProcuraViewModel(Guid id, DateTime dataAbertura, DateTime? dataFechamento, Guid funcionarioId, string funcionarioNome, string descricao)
        {
            Id = id;
            DataAbertura = dataAbertura;
            DataFechamento = dataFechamento;
            FuncionarioId = funcionarioId;
            FuncionarioNome = funcionarioNome;
            Descricao = descricao;
        }

        public Guid Id { get; set; }
        public DateTime DataAbertura { get; set; }
        public DateTime? DataFechamento { get; set; }
        public Guid FuncionarioId { get; set; }
        public string FuncionarioNome { get; set; }
        public string Descricao { get; set; }
    }
}
