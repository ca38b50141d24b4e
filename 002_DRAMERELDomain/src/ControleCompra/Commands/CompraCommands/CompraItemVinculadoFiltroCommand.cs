/*
 * Holds the filter for listing linked purchase items: company, optional invoice-date and
 * delivery-date bounds and an optional supplier. The final bounds are widened to cover their whole
 * day.
 */
using System;

namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands
{
    public class CompraItemVinculadoFiltroCommand
    {
        #region Methods

        public CompraItemVinculadoFiltroCommand(byte empresaId, DateTime? dataNotaInicial, DateTime? dataNotaFinal, DateTime? dataEntregaInicial, DateTime? dataEntregaFinal, Guid? fornecedorId)
        {
            EmpresaId = empresaId;
            DataNotaInicial = dataNotaInicial;
            // A final date is moved to 23:59:59 of its own day and its original time is dropped. A
            // value at 00:00 therefore still admits records from later that day. Initial dates are
            // kept unchanged.
            if (dataNotaFinal.HasValue)
            {
                var data = dataNotaFinal.Value;
                DataNotaFinal = new DateTime(data.Year, data.Month, data.Day, 23, 59, 59);
            }
            DataEntregaInicial = dataEntregaInicial;
            // Same widening for the delivery range; a null final date stays null.
            if (dataEntregaFinal.HasValue)
            {
                var data = dataEntregaFinal.Value;
                DataEntregaFinal = new DateTime(data.Year, data.Month, data.Day, 23, 59, 59);
            }
                
            FornecedorId = fornecedorId;
        }

        #endregion Methods

        #region Properties

        public DateTime? DataNotaInicial { get; private set; }
        public DateTime? DataNotaFinal { get; private set; }
        public DateTime? DataEntregaInicial { get; private set; }
        public DateTime? DataEntregaFinal { get; private set; }
        public Guid? FornecedorId { get; private set; }
        public byte EmpresaId { get; private set; }

        #endregion Properties
    }
}
