/*
 * Links a concluded balance to the stock movement that adjusted it. It is built with the Id of the
 * movement command sent on conclusion and has no Id of its own.
 */
using DRAMEREL.Domain.Movimentacao.Entities;

namespace DRAMEREL.Domain.ControleBalanco.Entities;

public class BalancoConclusao
{
	protected BalancoConclusao()
	{
	}

	public BalancoConclusao(Guid balancoId, Guid movimentacaoEstoqueId)
	{
		BalancoId = balancoId;
		MovimentacaoEstoqueId = movimentacaoEstoqueId;
	}

	public Guid BalancoId { get; private set; }
	public Guid MovimentacaoEstoqueId { get; private set; }
	public virtual Balanco Balanco { get; set; }
	public virtual MovimentacaoEstoque MovimentacaoEstoque { get; set; }
}
