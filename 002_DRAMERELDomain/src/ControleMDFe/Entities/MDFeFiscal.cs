/*
 * Links an MDFe to a Fiscal record by their two ids, plus an Ordem value, with virtual navigation
 * properties to both.
 */
using DRAMEREL.Domain.ControleFiscal.Entities;
using System;

namespace DRAMEREL.Domain.ControleMDFe.Entities
{
    public class MDFeFiscal
    {
        protected MDFeFiscal() { }

        public MDFeFiscal(Guid mDFeId, Guid fiscalId, byte ordem)
        {
            MDFeId = mDFeId;
            FiscalId = fiscalId;
            Ordem = ordem;
        }

        public Guid MDFeId { get; private set; }
        public Guid FiscalId { get; private set; }
        /// <summary>
        /// A byte, so Ordem ranges from 0 to 255.
        /// </summary>
        public byte Ordem { get; private set; }

        public virtual Fiscal Fiscal { get; set; }
        public virtual MDFe MDFe { get; set; }
    }
}
