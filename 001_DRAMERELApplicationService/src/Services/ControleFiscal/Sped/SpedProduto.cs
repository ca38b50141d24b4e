/*
 * Holds one product's SPED data and renders it as a pipe-delimited 0200 line. Movimentou is a flag
 * that other code sets when an item references the product.
 */
using System;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedProduto
    {
        public Guid Id { get; set; }

        public string CodigoBarra { get; set; }

        private string _nomeProduto;
        public string NomeProduto
        {
            get
            {
                return this._nomeProduto;
            }
            set
            {
                // The pipe is the field separator of the rendered line, so it is removed from the
                // name.
                this._nomeProduto = value.Replace("|", "");
            }
        }

        public string Unidade { get; set; }

        public string Ncm { get; set; }

        public string Cest { get; set; }

        public EOrigemMercadoria Origem { get; set; }

        public EFiscalTributo Tributo { get; set; }

        public decimal AliquotaIcms { get; set; }

        public decimal ReducaoIcms { get; set; }

        public decimal AliquotaPis { get; set; }

        public decimal AliquotaCofins { get; set; }

        public string PisCofinsNaturezaReceita { get; set; }

        public string CodigoAnp { get; set; }

        public string CodigoGeneroSped { get; set; }

        public string CodigoServidoFederal { get; set; }

        public bool Movimentou { get; set; }

        public EFiscalCstPisCofinsSaida PisCofinsCst { get; internal set; }

        /// <summary>
        /// The field after the unit is fixed at 00, and the NCM passes through
        /// Strings.RetornaNumeros. The CEST field and its closing pipe are added only when
        /// efdPisCofins is false and versao is above 10; otherwise the line ends after the ICMS
        /// rate.
        /// </summary>
        public string Registro0200(bool efdPisCofins, int versao)
        {
            return $"|0200|{Id}|{NomeProduto.Trim()}|{CodigoBarra}||{Unidade}|{"00"}|{Include.Core.Helper.Strings.RetornaNumeros(Ncm)}||{CodigoGeneroSped}||{AliquotaIcms.ToString("#####0.00")}|{(!efdPisCofins && versao > 10 ? Include.Core.Helper.Strings.RetornaCampo(this.Cest) + "|" : "")}";
        }
    }
}
