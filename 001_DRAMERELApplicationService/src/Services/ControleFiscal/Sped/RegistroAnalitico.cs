/*
 * Holds one row of a fiscal analytic summary, keyed either by ICMS tax code, CFOP and ICMS rate or
 * by PIS/COFINS tax code, CFOP and the two PIS/COFINS rates. Each constructor fills only the
 * fields of its own key set and leaves the others at their defaults. The matching Mesmo overload
 * tells whether a row belongs to a given key. PIS and COFINS totals are not stored but computed on
 * each read from the shared base and the rates, using the two-step rounding in FuncoesSped.
 */
using DRAMEREL.Domain.ControleFiscal;
using DRAMEREL.Domain.Core;


namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class RegistroAnalitico
    {
        /// <summary>
        /// PIS/COFINS form: the ICMS code stays null and the ICMS and IPI amounts stay zero.
        /// </summary>
        public RegistroAnalitico(int cstPisCofins, string cfop, decimal valorOperacao, decimal basePisCofins, 
            decimal aliquotaPis, decimal aliquotaCofins, string observacoes, string codigoContaContabil)
        {
            this.CstPisCofins = cstPisCofins;
            // Cfop keeps only its digits, so a later Mesmo comparison matches only a cfop argument
            // that is also digits only.
            this.Cfop = Include.Core.Helper.Strings.RetornaNumeros(cfop);
            this.ValorOperacao = valorOperacao;
            this.BasePisCofins = basePisCofins;
            this.AliquotaCofins = aliquotaCofins;
            this.AliquotaPis = aliquotaPis;
            this.CodigoObservacao = observacoes;
            this.CodigoContaContabil = codigoContaContabil;

        }

        /// <summary>
        /// ICMS form: the PIS/COFINS code, base and rates stay zero, so TotalPis and TotalCofins
        /// both read as zero.
        /// </summary>
        public RegistroAnalitico(string cstICMS, string cfop, decimal aliquotaIcms, decimal valorOperacao,
            decimal baseIcms, decimal valorIcms, decimal baseIcmsSt, decimal valorIcmsSt, decimal valorReducaoBaseIcms,
            decimal valorIpi, string codigoObservacao, string codigoContaContabil)
        {
            this.CstIcms = cstICMS;
            this.Cfop = Include.Core.Helper.Strings.RetornaNumeros(cfop);
            this.AliquotaIcms = aliquotaIcms;
            this.ValorOperacao = valorOperacao;
            this.BaseIcms = baseIcms;
            this.ValorIcms = valorIcms;
            this.BaseIcmsSt = baseIcmsSt;
            this.ValorIcmsSt = valorIcmsSt;
            this.ValorReducaoBaseIcms = valorReducaoBaseIcms;
            this.ValorIpi = valorIpi;
            this.CodigoObservacao = codigoObservacao;
            this.CodigoContaContabil = codigoContaContabil;
        }

        public bool Mesmo(string cstIcms, string cfop, decimal aliquotaICMS)
        {
            // Plain equality, so a PIS/COFINS row, whose CstIcms is null, matches only a null
            // cstIcms argument.
            return this.CstIcms == cstIcms && Cfop == cfop && this.AliquotaIcms == aliquotaICMS;
        }

        public bool Mesmo(int cstPisCofins, string cfop, decimal aliquotaPis, decimal aliquotaCofins)
        {
            return this.CstPisCofins == cstPisCofins && Cfop == cfop && AliquotaPis == aliquotaPis && this.AliquotaCofins == aliquotaCofins;
        }

        public int CstPisCofins { get; set; }
        public decimal BasePisCofins { get; set; }
        public decimal AliquotaPis { get; set; }
        public decimal AliquotaCofins { get; set; }

        public string CstIcms { get; set; }
        public string Cfop { get; set; }
        public decimal AliquotaIcms { get; set; }
        public decimal ValorOperacao { get; set; }
        /// <summary>
        /// TotalBruto and Desconto are set by neither constructor and stay zero until assigned.
        /// </summary>
        public decimal TotalBruto { get; set; }
        public decimal Desconto { get; set; }
        public decimal BaseIcms { get; set; }
        public decimal ValorIcms { get; set; }
        public decimal BaseIcmsSt { get; set; }
        public decimal ValorIcmsSt { get; set; }
        public decimal ValorReducaoBaseIcms { get; set; }
        public decimal ValorIpi { get; set; }
        public string CodigoObservacao { get; set; }
        /// <summary>
        /// Pegando somente as duas primeiras casas decimais e depois adicionando 0,01
        /// </summary>
        public decimal TotalPis
        {
            get
            {
                // Example: base 123.45 at rate 1.65 gives 2.036925, which rounds to 2.037; its
                // third decimal, 7, is above 4, so the result is 2.03 plus 0.01, which is 2.04.
                return FuncoesSped.ArredondaEAuditor(BasePisCofins * AliquotaPis / 100);
            }
        }

        public decimal TotalCofins
        {
            get
            {
                return FuncoesSped.ArredondaEAuditor(BasePisCofins * AliquotaCofins / 100);
            }
        }
        public string CodigoContaContabil { get; set; }
    }
}
