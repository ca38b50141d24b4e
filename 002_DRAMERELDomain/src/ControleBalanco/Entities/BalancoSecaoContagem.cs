/*
 * A counting round in a section, done by one funcionario. The handler keeps NumeroContagem unique
 * per section and no higher than the balance's QuantidadeContagens.
 */
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.ControleBalanco.Entities;

public class BalancoSecaoContagem
{
    protected BalancoSecaoContagem()
    {
    }

    /// <summary>
    /// The balancoSessaoId argument is stored in BalancoSecaoId, and the matching navigation
    /// property is Sessao.
    /// </summary>
    public BalancoSecaoContagem(Guid id, Guid balancoSessaoId, Guid funcionarioId, int numeroContagem)
    {
        Id = id;
        BalancoSecaoId = balancoSessaoId;
        FuncionarioId = funcionarioId;
        NumeroContagem = numeroContagem;
    }

    public Guid Id { get; private set; }
    public Guid BalancoSecaoId { get; private set; }
    public Guid FuncionarioId { get; private set; }
    public int NumeroContagem { get; private set; }
    public virtual Funcionario Funcionario { get; set; }
    public virtual BalancoSecao Sessao { get; set; }
    public virtual ICollection<BalancoSecaoContagemOperacao> Operacoes { get; set; }
}
