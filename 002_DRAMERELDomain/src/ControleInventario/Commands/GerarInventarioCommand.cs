/*
 * Requests an inventory for a company, an employee and a date. It carries neither an inventory Id
 * nor a LancamentoId, though the Inventario constructor takes both.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleInventario.Commands
{
    public class GerarInventarioCommand : Command
    {
        public GerarInventarioCommand(byte empresaId, Guid funcionarioId, DateTime dataInventario)
        {
            EmpresaId = empresaId;
            FuncionarioId = funcionarioId;
            DataInventario = dataInventario;
        }

        /// <summary>
        /// A byte, so company ids range from 0 to 255.
        /// </summary>
        public byte EmpresaId { get; private set; }
        public Guid FuncionarioId { get; private set; }
        public DateTime DataInventario { get; private set; }
    }
}
