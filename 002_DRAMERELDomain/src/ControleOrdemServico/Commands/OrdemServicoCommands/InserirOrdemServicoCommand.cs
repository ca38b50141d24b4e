/*
 * Carries the data to create a service order. The id, initial status and note are fixed in the
 * constructor, while the nested sale command and the object-value data are assigned later through
 * public setters.
 */
using DRAMEREL.Domain.ControleOrdemServico.Enums;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands
{
    public class InserirOrdemServicoCommand : Command
    {
        #region Construtores
        public InserirOrdemServicoCommand(Guid id, EStatusOrdemServico status, string observacao)
        {
            Id = id;
            Status = status;
            Observacao = observacao;
        }
        #endregion

        #region Atributos
        public Guid Id { get; private set; }
        /// <summary>
        /// The constructor leaves this and ObjetoValor unset, so both stay null until a caller
        /// assigns them.
        /// </summary>
        public InserirVendaCommand Venda { get; set; }
        public EStatusOrdemServico Status { get; private set; }
        public string Observacao { get; private set; }
        public OrdemServicoObjetoValorCommand ObjetoValor { get; set; }
        #endregion
    }
}
