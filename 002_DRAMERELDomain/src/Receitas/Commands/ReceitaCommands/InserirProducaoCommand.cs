/*
 * Carries the data for recording a production run of a recipe: an optional user and company, the
 * recipe id, and the planned and produced quantities. Everything except the ingredient list is
 * fixed at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Receitas.Commands.ReceitaCommands
{
    public class InserirProducaoCommand : Command
    {
        public InserirProducaoCommand(Guid? usuarioId, byte? empresaId, Guid receitaId, decimal quantidade, decimal quantidadeProduzida)
        {
            UsuarioId = usuarioId;
            EmpresaId = empresaId;
            ReceitaId = receitaId;
            Quantidade = quantidade;
            QuantidadeProduzida = quantidadeProduzida;
        }

        public byte? EmpresaId { get; private set; }
        public Guid? UsuarioId { get; private set; }
        public Guid ReceitaId { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal QuantidadeProduzida { get; private set; }
        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it.
        /// </summary>
        public List<ReceitaIngredienteCommand> Ingredientes { get; set; }
    }
}
