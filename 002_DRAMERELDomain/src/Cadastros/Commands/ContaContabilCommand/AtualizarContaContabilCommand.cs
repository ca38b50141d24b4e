/*
 * Carries the data for updating an accounting account; every field is stored by
 * BaseContaContabilCommand.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand
{
    public class AtualizarContaContabilCommand : BaseContaContabilCommand
    {
        /// <summary>
        /// Adds no fields or checks of its own; each argument, including the CPFCNPJ value, goes
        /// straight to the base constructor in the order received.
        /// </summary>
        public AtualizarContaContabilCommand(Guid id, DateTime dataAlteracao, string numeroConta, string nomeConta, EContaContabilNatureza natureza,
            Char tipo, int nivel, string contaReferenciaRFB, CPFCNPJ cnpj) : base(id, dataAlteracao, numeroConta, nomeConta, natureza, tipo, nivel, contaReferenciaRFB, cnpj)
        {
        }
    }
}
