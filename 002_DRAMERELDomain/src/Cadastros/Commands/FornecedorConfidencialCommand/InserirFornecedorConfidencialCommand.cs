/*
 * Carries the supplier and company ids used to create a confidential supplier record, all set once
 * in the constructor.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorConfidencialCommand
{
    public class InserirFornecedorConfidencialCommand : Command
    {
        public InserirFornecedorConfidencialCommand(Guid id, Guid fornecedorId, byte empresaId)
        {
            this.Id = id;
            this.FornecedorId = fornecedorId;
            this.EmpresaId = empresaId;
        }

        public Guid Id { get; private set; }
        public Guid FornecedorId { get; private set; }
        /// <summary>
        /// EmpresaId is a byte, so it ranges from 0 to 255.
        /// </summary>
        public byte EmpresaId { get; private set; }
    }

}
