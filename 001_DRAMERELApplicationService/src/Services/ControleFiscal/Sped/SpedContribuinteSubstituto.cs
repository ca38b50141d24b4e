/*
 * Pairs a state code with a state registration and renders them as a three-field 0015 line, UF
 * first and then IE.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedContribuinteSubstituto
    {
        public SpedContribuinteSubstituto(string uf, string ie)
        {
            UF = uf;
            IE = ie;
        }

        #region Propriedades

        public string UF { get; set; }
        public string IE { get; set; }

        #endregion

        #region Registros

        public string Registro0015() => string.Format("|{0}|{1}|{2}|", "0015", UF, IE);

        #endregion
    }
}
