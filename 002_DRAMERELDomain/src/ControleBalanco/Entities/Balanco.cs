/*
 * A stock count for one company: its planned numbers of sections and rounds, its status, and links
 * to its sections, results and conclusion.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleBalanco.Enums;
using DRAMEREL.Domain.Global.Entities;

namespace DRAMEREL.Domain.ControleBalanco.Entities;

public class Balanco
{
    /// <summary>
    /// Protected, so outside code builds a balance only through the full constructor.
    /// </summary>
    protected Balanco()
    {
    }

    public Balanco(Guid id, Guid lancamentoId, byte empresaId, int quantidadeSecoes, int quantidadeContagens, 
        EBalancoStatus status)
    {
        Id = id;
        LancamentoId = lancamentoId;
        EmpresaId = empresaId;
        QuantidadeSecoes = quantidadeSecoes;
        QuantidadeContagens = quantidadeContagens;
        Status = status;
    }

    public Guid Id { get; private set; }
    public Guid LancamentoId { get; private set; }
    public byte EmpresaId { get; private set; }
    public int QuantidadeSecoes { get; private set; }
    public int QuantidadeContagens { get; private set; }
    public EBalancoStatus Status { get; private set; }
    public virtual Lancamento Lancamento { get; set; }
    public virtual Empresa Empresa { get; set; }
    public virtual BalancoConclusao Conclusao { get; set; }
    public virtual ICollection<BalancoSecao> Sessoes { get; set; }
    public virtual ICollection<BalancoResultado> Resultados { get; set; }

    /// <summary>
    /// No transition is checked here; the handler checks the current status before moving it from
    /// Aberto to Fechado to Concluido.
    /// </summary>
    public void AlterarStatus(EBalancoStatus status)
    {
        Status = status;
    }
}
