/*
 * Carries the data for recording one stock movement: group, fiscal operation, note, cost-update
 * flag and a product list that starts empty and is filled after construction. User and company ids
 * stay null until InserirUsuarioEmpresaId sets both in one call, and stock processing stays on
 * unless DesativarProcessamentoEstoque turns it off.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands
{
    public class InserirMovimentacaoCommand : Command
    {
        /// <summary>
        /// Private setters mean the only assignment in this class is InserirUsuarioEmpresaId, so
        /// both ids are either still null or were set together.
        /// </summary>
        public Guid? UsuarioId { get; private set; }
        public byte? EmpresaId { get; private set; }
        public void InserirUsuarioEmpresaId(Guid usuarioId, byte empresaId)
        {
            UsuarioId = usuarioId;
            EmpresaId = empresaId;
        }

        /// <summary>
        /// Atributo que irá determinar se será processado o estoque ou não. 
        /// </summary>
        public bool ProcessarEstoque { get; private set; } = true;

        public InserirMovimentacaoCommand(Guid id, Guid movimentacaoGrupoId, EFiscalTipoOperacao operacao,
                                    string observacao, bool atualizarCusto)
        {
            Id = id;
            MovimentacaoGrupoId = movimentacaoGrupoId;
            Operacao = operacao;
            Observacao = observacao;
            // Produtos has a private setter, so items are added to this list instead of replacing
            // it.
            Produtos = new List<MovimentacaoProdutoCommand>();
            AtualizarCusto = atualizarCusto;
        }

        /// <summary>
        /// Desativa o processamento de estoque.
        /// </summary>
        public void DesativarProcessamentoEstoque() => ProcessarEstoque = false;

        public Guid Id
        {
            get; set;
        }
        public Guid MovimentacaoGrupoId { get; private set; }
        public EFiscalTipoOperacao Operacao { get; private set; }
        public string Observacao { get; private set; }
        /// <summary>
        /// The false initializer is overwritten by the constructor argument; the public setter
        /// still lets callers change it afterwards.
        /// </summary>
        public bool AtualizarCusto { get; set; } = false;

        public List<MovimentacaoProdutoCommand> Produtos { get; private set; }
    }
}
