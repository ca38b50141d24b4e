/*
 * Holds one accounting account and formats it as a pipe-delimited SPED 0500 line. The constructor
 * defaults Natureza to Outras, so an account whose nature is never set still produces a two-digit
 * nature code.
 */
using Include.Core.Enums;
using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedContaContabil
    {
        #region Enums

        public enum ENaturezaConta : int
        {
            Ativo = 1,
            Passivo = 2,
            PatrimonioLiquido = 3,
            ContasResultado = 4,
            ContasCompensacao = 5,
            Outras = 9,
        }

        #endregion

        public SpedContaContabil()
        {
            Natureza = EContaContabilNatureza.Outras;
        }

        public string NumeroConta { get; set; }
        public string NomeConta { get; set; }
        public char Tipo { get; set; }
        public EContaContabilNatureza Natureza { get; set; }
        public DateTime DataAlteracao { get; set; }
        public int Nivel { get; set; }
        public string ContaReferenciaRFB { get; set; }
        public string Cnpj { get; set; }

        /// <summary>
        /// Natureza is written as its integer value padded to two digits, so a value of 9 prints as
        /// 09. DataAlteracao uses day-month-year with no separators.
        /// </summary>
        public string Registro0500() => string.Format("|{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|", "0500", DataAlteracao.ToString("ddMMyyyy"), ((int)Natureza).ToString("00"), Tipo, Nivel, NumeroConta, NomeConta, ContaReferenciaRFB, Cnpj);
    }
}
