/*
 * Request for a new comanda: id, identificacao, user, company, observation, and a first operation
 * whose items become the comanda's items.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    public class InserirComandaCommand : BaseComandaCommand
    {
        public InserirComandaCommand(Guid id, String identificacao, Guid usuarioId, byte empresaId, IncluirOperacaoComandaCommand operacao, string observacao)
        {
            Id = id;
            UsuarioId = usuarioId;
            EmpresaId = empresaId;
            Identificacao = identificacao;
            Operacao = operacao;
            Observacao = observacao;
        }
    }
}
