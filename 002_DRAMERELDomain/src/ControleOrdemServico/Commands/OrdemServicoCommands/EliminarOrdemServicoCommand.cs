/*
 * Identifies, by its Guid alone, the service order to remove. The id can be set only through the
 * constructor, so the command carries nothing else.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands
{
    public class EliminarOrdemServicoCommand : Command
    {
        #region Construtores
        public EliminarOrdemServicoCommand(Guid ordemServicoId)
        {
            OrdemServicoId = ordemServicoId;
        }
        #endregion

        #region Atributos
        public Guid OrdemServicoId { get; private set; }
        #endregion
    }
}
