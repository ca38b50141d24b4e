/*
 * Models an inventory header tied to a company, a Lancamento record and an employee, with its
 * product lines reachable through Produtos. Each scalar value is set once in the public
 * constructor and has a private setter, so code outside the class cannot change it afterwards.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleInventario.Entities
{
    public class Inventario : Entity
    {
        /// <summary>
        /// Protected, so only derived types or reflection-based materializers can create an
        /// instance without the constructor's values.
        /// </summary>
        protected Inventario() { }

        public Inventario(Guid id, byte empresaId, Guid lancamentoId, DateTime dataInventario, Guid funcionarioId)
        {
            Id = id;
            EmpresaId = empresaId;
            LancamentoId = lancamentoId;
            DataInventario = dataInventario;
            FuncionarioId = funcionarioId;
        }

        public byte EmpresaId { get; private set; }
        public Guid LancamentoId { get; private set; }
        public DateTime DataInventario { get; private set; }
        public Guid FuncionarioId { get; private set; }

        //Navegações Virtuais
        public virtual Empresa Empresa { get; set; }
        /// <summary>
        /// The navigation properties are virtual, so a derived proxy type can override them. Unlike
        /// the scalar ids, they have public setters.
        /// </summary>
        public virtual Lancamento Lancamento { get; set; }
        public virtual Funcionario Funcionario { get; set; }
        public virtual ICollection<InventarioProduto> Produtos { get; set; }
    }
}
