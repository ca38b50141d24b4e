using System;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// A cash withdrawal (sangria) or top-up (suprimento); mapped to InserirSangriaCommand or
    /// InserirSuprimentoCommand.
    /// </summary>
    public class CaixaSuprimentoSangriaViewModel
    {
        public Guid PessoaId { get; set; }
        public Guid ContaGrupoId { get; set; }
        public DateTime DataLancamento { get; set; }
        public string Historico { get; set; }
        public string Documento { get; set; }
        public decimal Valor { get; set; }
        public bool Cofre { get; set; }
    }
}
