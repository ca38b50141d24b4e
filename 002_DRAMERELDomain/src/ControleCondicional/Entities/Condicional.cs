/*
 * Models a conditional record that ties one entry (Lancamento), one customer and one employee to
 * an operation kind and to a collection of item lines. The four ids and the operation are set only
 * through the constructor. The navigation objects are filled in afterwards.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleCondicional.Enums;
using DRAMEREL.Domain.Global.Entities;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleCondicional.Entities;

public class Condicional
{
    protected Condicional()
    {
    }

    public Condicional(Guid id, Guid lancamentoId, Guid clienteId, Guid funcionarioId, EOperacaoCondicional operacao)
    {
        Id = id;
        LancamentoId = lancamentoId;
        ClienteId = clienteId;
        FuncionarioId = funcionarioId;
        Operacao = operacao;
    }

    public Guid Id { get; private set; }
    public Guid LancamentoId { get; private set; }
    public Guid ClienteId { get; private set; }
    public Guid FuncionarioId { get; private set; }
    public EOperacaoCondicional Operacao { get; private set; }

    public virtual Cliente Cliente { get; set; }
    public virtual Funcionario Funcionario { get; set; }
    /// <summary>
    /// Itens and Lancamento have internal setters, so only code in this assembly can replace them,
    /// while Cliente and Funcionario can be set from anywhere.
    /// </summary>
    public virtual ICollection<CondicionalItem> Itens { get; internal set; }
    public virtual Lancamento Lancamento { get; internal set; }
}
