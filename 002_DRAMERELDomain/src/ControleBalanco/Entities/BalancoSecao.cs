/*
 * A numbered section of a balance. The handler rejects a number above QuantidadeSecoes or one
 * already used for the same balance.
 */
namespace DRAMEREL.Domain.ControleBalanco.Entities;

public class BalancoSecao
{
    protected BalancoSecao()
    {
    }

    public BalancoSecao(Guid id, Guid balancoId, int numeroSecao)
    {
        Id = id;
        BalancoId = balancoId;
        NumeroSecao = numeroSecao;
    }

    public Guid Id { get; private set; }
    public Guid BalancoId { get; private set; }
    /// <summary>
    /// Unlike the other properties, this one has a public setter, so the number can change after
    /// construction.
    /// </summary>
    public int NumeroSecao { get; set; }
    public virtual Balanco Balanco { get; set; }
    public virtual ICollection<BalancoSecaoContagem> Contagens { get; set; }
}
