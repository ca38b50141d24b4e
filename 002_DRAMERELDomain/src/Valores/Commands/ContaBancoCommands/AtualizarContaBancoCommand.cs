/*
 * Update request for a bank account; it adds nothing to its base and forwards every argument
 * unchanged, and the update handler copies its Ativo flag into the entity.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;

namespace DRAMEREL.Domain.Valores.Commands.ContaBancoCommands
{
    public class AtualizarContaBancoCommand : BaseContaBancoCommand
    {
        public AtualizarContaBancoCommand(Guid id, byte contaBancoTabelaId, string numeroConta, string agencia, string cedente, CPFCNPJ cnpj, bool ativo, byte empresaId, string codigoTef)
        : base(id, contaBancoTabelaId, numeroConta, agencia, cedente, cnpj, ativo, empresaId, codigoTef)
        { }
    }
}
