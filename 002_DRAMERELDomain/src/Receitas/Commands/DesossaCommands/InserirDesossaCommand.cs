/*
 * Records one boning run of a piece template, with the piece weight and each cut's weight. Cortes
 * starts empty, so the handler's ForEach works when no cut is added.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Receitas.Commands.DesossaCommands
{
    public class InserirDesossaCommand : Command
    {
        public InserirDesossaCommand(Guid desossaPecaId, decimal pesoPeca)
        {
            DesossaPecaId = desossaPecaId;
            PesoPeca = pesoPeca;
        }

        public List<DesossaPecaCorteCommand> Cortes { get; set; } = new List<DesossaPecaCorteCommand>();
        public Guid DesossaPecaId { get; set; }
        /// <summary>
        /// Divides each cut's weight in the cost share, so it must be nonzero when cuts are
        /// present.
        /// </summary>
        public decimal PesoPeca { get; set; }
    }
}
