using System.ComponentModel;

namespace DRAMEREL.Domain.ControleOrdemServico.Enums
{
    /// <summary>
    /// Stage of a service order: a new or reopened order is pending, then in progress, then done.
    /// Values start at 1.
    /// </summary>
    public enum EStatusOrdemServico
    {
        [Description("PENDENTE")]
        Pendente = 1,
        [Description("EM EXECUÇÃO")]
        Execucao = 2,
        [Description("CONCLUÍDO")]
        Concluido = 3
    }
}
