/*
 * Holds an employee record that points to a Pessoa through PessoaId and, optionally, to a
 * FuncionarioTipo. The constructor sets the card number, PIS, admission date, salary and notes
 * once. After that, the class allows only two changes: the soft-delete flag through Eliminar, and
 * a new PessoaId through AtualizarPessoaId. EhValido hands the checks to FuncionarioScope and
 * keeps the outcome in the inherited ValidationResult. The virtual collections link the employee
 * to sales, sale items, cash openings, inventories, conditionals, budgets and count records.
 */
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.ControleBalanco.Entities;
using DRAMEREL.Domain.ControleCondicional.Entities;
using DRAMEREL.Domain.ControleInventario.Entities;
using DRAMEREL.Domain.ControleOrcamento.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class Funcionario : Entity
    {
        /// <summary>
        /// Protected, so code outside the class hierarchy can only create an employee through the
        /// full constructor.
        /// </summary>
        protected Funcionario()
        { }

        /// <summary>
        /// Eliminado is not a parameter, so every new employee starts not eliminated. The values
        /// are stored exactly as given, with no checks, so EhValido must be called to find out
        /// whether they are acceptable.
        /// </summary>
        public Funcionario(Guid id, Guid pessoaId, string numeroCartao, DateTime? dataAdmissao, string numeroPis, 
            decimal salario, string observacao, Guid? funcionarioTipoId)
        {
            Id = id;
            PessoaId = pessoaId;

            NumeroCartao = numeroCartao;
            NumeroPis = numeroPis;
            DataAdmissao = dataAdmissao;
            Salario = salario;
            Observacao = observacao;
            FuncionarioTipoId = funcionarioTipoId;
        }

        #region "Propriedades"

        public Guid PessoaId { get; private set; }

        public string NumeroPis { get; private set; } = null!;

        public DateTime? DataAdmissao { get; private set; } = null!;

        public decimal Salario { get; private set; }

        public string NumeroCartao { get; private set; } = null!;

        public string? Observacao { get; private set; } = null!;

        public Guid? FuncionarioTipoId { get; private set; }

        public bool Eliminado { get; private set; }

        #endregion "Propriedades"


        #region "Relacionamentos"

        /// <summary>
        /// These navigation setters are public, unlike the private-set values above, so assigning
        /// them does not go through any method of the entity.
        /// </summary>
        public virtual Pessoa Pessoa { get; set; } = null!;

        public virtual FuncionarioTipo? Tipo { get; set; }

        public virtual ICollection<Usuario>? Usuarios { get; set; } = null!;

        public virtual ICollection<Venda>? Vendas { get; set; } = null!;

        public virtual ICollection<VendaItem>? VendaItens { get; set; } = null!;

        public virtual ICollection<CaixaAbertura>? CaixaAberturas { get; set; } = null!;

        public virtual ICollection<Inventario>? Inventarios { get; set; } = null!;

        public virtual ICollection<Condicional>? Condicionais { get; set; } = null!;
        
        public virtual ICollection<Orcamento>? Orcamentos { get; set; } = null!;
        
        public virtual ICollection<BalancoSecaoContagem>? BalancoContagens { get; set; } = null!;

        #endregion "Relacionamentos"


        #region "Metodos"

        /// <summary>
        /// One-way soft delete: nothing in this class sets Eliminado back to false.
        /// </summary>
        public void Eliminar()
        {
            Eliminado = true;
        }

        public override bool EhValido()
        {
            var validator = new FuncionarioScope();
            ValidationResult = validator.Validate(this);

            return ValidationResult.IsValid;
        }

        /// <summary>
        /// The only way to point an existing employee at a different Pessoa. It assigns whatever
        /// Guid it receives without checking it and does not run validation.
        /// </summary>
        public void AtualizarPessoaId(Guid pessoaIdCorreta)
        {
            PessoaId = pessoaIdCorreta;
        }
        #endregion "Metodos"
    }
}
