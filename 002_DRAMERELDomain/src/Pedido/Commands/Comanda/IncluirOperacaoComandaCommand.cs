/*
 * Command that adds one operation to an existing comanda, with an optional existing lancamento id.
 * The item list is private and exposed read-only, so AdicionarItem is the only way to add items to
 * it.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Pedido.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    public class IncluirOperacaoComandaCommand : Command
    {
        /// <summary>
        /// Initialised at declaration, so Itens is empty rather than null before the first
        /// AdicionarItem.
        /// </summary>
        private List<ComandaItemCommand> _itens = new List<ComandaItemCommand>();

        public IncluirOperacaoComandaCommand(Guid comandaId, Guid usuarioId, byte empresaId, EComandaOperacao operacao, Guid? lancamentoId)
        {
            ComandaId = comandaId;
            UsuarioId = usuarioId;
            EmpresaId = empresaId;
            Operacao = operacao;
            LancamentoId = lancamentoId;
        }

        public Guid ComandaId { get; private set; }
        public Guid UsuarioId { get; private set; }
        public byte EmpresaId { get; private set; }
        public EComandaOperacao Operacao { get; private set; }
        public Guid? LancamentoId { get; private set; }

        /// <summary>
        /// AsReadOnly wraps the live list, so the list cannot be changed through it. The items
        /// themselves can still change, as when the handler sets ComandaItemId.
        /// </summary>
        public IReadOnlyCollection<ComandaItemCommand> Itens { get { return _itens.AsReadOnly(); } }

        public void AdicionarItem(ComandaItemCommand item)
        {
            _itens.Add(item);
        }
    }
}
