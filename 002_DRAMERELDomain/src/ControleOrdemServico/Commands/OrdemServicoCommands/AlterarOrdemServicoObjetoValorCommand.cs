/*
 * Carries a request to change which object values are linked to an existing service order. The
 * order id is fixed at construction, while ObjetoValor is assigned afterwards through its public
 * setter.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands
{
    public class AlterarOrdemServicoObjetoValorCommand : Command
    {
        #region Construtores
        public AlterarOrdemServicoObjetoValorCommand(Guid ordemServicoId)
        {
            OrdemServicoId = ordemServicoId;
        }
        #endregion

        #region Atributos
        public Guid OrdemServicoId { get; private set; }
        public OrdemServicoObjetoValorCommand ObjetoValor { get; set; }
        #endregion
    }
}
