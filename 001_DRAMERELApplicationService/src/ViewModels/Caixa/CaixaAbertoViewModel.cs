using System;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// A register opening as listed to the user; Aberto is false once the opening has a closing.
    /// </summary>
    public class CaixaAbertoViewModel
    {
        public Guid Id { get; set; }
        public Guid? CaixaId { get; set; }
        public DateTime DataAbertura { get; set; }
        public string Descricao { get; set; }
        public Guid FuncionarioId { get; set; }
        public string FuncionarioNome { get; set; }
        public bool Aberto { get; set; }
    }
}
