/*
 * Carries one NCM row of an IBPTax import: the Ncm string and four decimal rates,
 * AliquotaFederalNacional, AliquotaFederalImportado, AliquotaEstadual and AliquotaMunicipal. The
 * handler copies them unchanged into an IBPTaxNcm; no range or sign check is made.
 */
namespace DRAMEREL.Domain.ControleFiscal.Commands.IbpTaxCommands
{
    public class IbpTaxNcmCommand
    {

        public IbpTaxNcmCommand(string ncm, decimal aliquotaFederalNacional, decimal aliquotaFederalImportado, decimal aliquotaEstadual, decimal aliquotaMunicipal)
        {
            Ncm = ncm;
            AliquotaFederalNacional = aliquotaFederalNacional;
            AliquotaFederalImportado = aliquotaFederalImportado;
            AliquotaEstadual = aliquotaEstadual;
            AliquotaMunicipal = aliquotaMunicipal;
        }

        public string Ncm { get; private set; }
        public decimal AliquotaFederalNacional { get; private set; }
        public decimal AliquotaFederalImportado { get; private set; }
        public decimal AliquotaEstadual { get; private set; }
        public decimal AliquotaMunicipal { get; private set; }
    }
}
