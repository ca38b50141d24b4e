/*
 * Holds a purchase search filter: the company, optional invoice-date and delivery-date bounds and
 * an optional supplier, all fixed when the object is built.
 */
using System;

namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands
{
    public class CompraConsultaFiltroCommand
    {
        #region Methods

        /// <summary>
        /// Dates are stored exactly as given, so unlike CompraItemVinculadoFiltroCommand, a final
        /// date keeps whatever time of day it carries.
        /// </summary>
        public CompraConsultaFiltroCommand(byte empresaId, DateTime? dataNotaInicial, DateTime? dataNotaFinal, DateTime? dataEntradaInicial, DateTime? dataEntradaFinal, Guid? fornecedorId)
        {
            EmpresaId = empresaId;
            DataNotaInicial = dataNotaInicial;
            DataNotaFinal = dataNotaFinal;
            // The dataEntrada parameters fill the DataEntrega properties.
            DataEntregaInicial = dataEntradaInicial;
            DataEntregaFinal = dataEntradaFinal;
            FornecedorId = fornecedorId;
        }

        #endregion Methods

        #region Properties

        public byte EmpresaId { get; private set; }
        public DateTime? DataNotaInicial { get; private set; }
        public DateTime? DataNotaFinal { get; private set; }
        public DateTime? DataEntregaInicial { get; private set; }
        public DateTime? DataEntregaFinal { get; private set; }
        public Guid? FornecedorId { get; private set; }

        #endregion Properties
    }
}
