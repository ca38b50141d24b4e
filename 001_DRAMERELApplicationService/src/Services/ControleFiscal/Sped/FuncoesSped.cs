using System;
using System.Collections.Generic;
using DRAMEREL.Domain.ControleFiscal;
using DRAMEREL.Domain.Core;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    /// <summary>
    /// Helpers shared by the SPED record builders: auditor-style rounding, ddMMyyyy dates and
    /// 10-digit phone numbers.
    /// </summary>
    public static class FuncoesSped
    {
        /// <summary>
        /// Função feita para fazer a primeira arredondagem com 4 casas e depois outra com duas, porém verificando as duas primeiras casas 
        /// se maior que 5 acrescenta 0,01 e se menos que 5 ele só corta. E quardas os valores da primeira arredondagem fazendo ela ser igual 
        /// ao do Auditor.
        /// </summary>
        public static decimal ArredondaEAuditor(this decimal valor)
        {
            string PegaObs = "";
            PegaObs = Math.Round(valor, 3).ToString("n4");
            if (int.Parse(PegaObs.Substring(PegaObs.Length - 2, 1)) > 4)
            {
                PegaObs = (decimal.Parse(PegaObs.Remove(PegaObs.Length - 2)) + (decimal)0.01).ToString();
            }
            else
            {
                PegaObs = PegaObs.Remove(PegaObs.Length - 2);
            }
            return decimal.Parse(PegaObs);
        }
        internal static string FormatoData(DateTime? data)
        {
            if (!data.HasValue) return "";

            return data.Value.ToString("ddMMyyyy");
        }
        internal static object FormataTelefone(object telefone)
        {
            if (telefone == null) return "";

            // Only the digits are kept. Exactly 10 digits pass through unchanged.
            string SaidaTelefone = Include.Core.Helper.Strings.RetornaNumeros(telefone.ToString());
            if (SaidaTelefone.Length != 10)
            {
                if (SaidaTelefone.Length > 10)
                {
                    // With more than 10 digits, the first digit is dropped and the next 10 are
                    // kept. Example: "01133334444" gives "1133334444".
                    SaidaTelefone = SaidaTelefone.Substring(1, 10);
                }
                else
                {
                    SaidaTelefone = "";
                }
            }
            return SaidaTelefone;
        }
    }
}
