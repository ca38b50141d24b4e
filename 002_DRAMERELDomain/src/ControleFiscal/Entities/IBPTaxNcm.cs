/*
 * One NCM row of an IBPTax table, holding four decimal rates and the parent's Id in IBPTaxId. The
 * handler sets IBPTaxId to the new IBPTax's Id, and the constructor leaves the public IBPTax
 * navigation property unset.
 */
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.ControleFiscal.Entities
{
    public class IBPTaxNcm : Entity
    {
        protected IBPTaxNcm()
        {
        }

        /// <summary>
        /// Values are copied as given; nothing checks that IBPTaxId matches the IBPTax navigation
        /// property when both are set.
        /// </summary>
        public IBPTaxNcm(Guid id, Guid iBPTaxId, string ncm, decimal aliquotaFederalNacional,
            decimal aliquotaFederalImportado, decimal aliquotaEstadual, decimal aliquotaMunicipal)
        {
            Id = id;
            NCM = ncm;
            IBPTaxId = iBPTaxId;
            AliquotaFederalNacional = aliquotaFederalNacional;
            AliquotaFederalImportado = aliquotaFederalImportado;
            AliquotaEstadual = aliquotaEstadual;
            AliquotaMunicipal = aliquotaMunicipal;
        }

        public string NCM { get; private set; }
        public Guid IBPTaxId { get; private set; }
        public decimal AliquotaFederalNacional { get; private set; }
        public decimal AliquotaFederalImportado { get; private set; }
        public decimal AliquotaEstadual { get; private set; }
        public decimal AliquotaMunicipal { get; private set; }

        public virtual IBPTax IBPTax { get; set; }
    }
}
