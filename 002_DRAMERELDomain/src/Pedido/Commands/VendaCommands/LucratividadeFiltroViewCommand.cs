/*
 * Carries the filters for a profitability query in a command whose values are set only through the
 * constructor.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class LucratividadeFiltroViewCommand : Command
    {
        public LucratividadeFiltroViewCommand(DateTime? dataInicial, DateTime? dataFinal, Guid? caixaId, Guid? produtoGrupoId, Guid? produtoGrupoPaiId, byte empresaId, Guid? funcionarioId, Guid? fornecedorId)
        {
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            CaixaId = caixaId;
            ProdutoGrupoId = produtoGrupoId;
            ProdutoGrupoPaiId = produtoGrupoPaiId;
            EmpresaId = empresaId;
            FuncionarioId = funcionarioId;
            FornecedorId = fornecedorId;
        }
        /// <summary>
        /// The dates and every id filter are nullable, so a caller may leave any of them without a
        /// value, while EmpresaId is a non-nullable byte and always holds one.
        /// </summary>
        public DateTime? DataInicial { get; private set; }
        public DateTime? DataFinal { get; private set; }
        public Guid? CaixaId { get; private set; }
        public Guid? ProdutoGrupoId { get; private set; }
        public Guid? ProdutoGrupoPaiId { get; private set; }
        public Guid? FuncionarioId { get; private set; }
        public Guid? FornecedorId { get; private set; }
        public byte EmpresaId { get; private set; }
    }

}
