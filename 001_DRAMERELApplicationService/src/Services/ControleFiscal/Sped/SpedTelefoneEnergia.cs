/*
 * Builds pipe-delimited SPED text lines for one telephone or energy invoice held in its
 * properties. The caller fills the properties and then calls the Registro methods it needs. Each
 * method reads those properties and returns a finished line that starts and ends with a pipe;
 * RegistroC500 also rewrites NumeroNota. C501, C505 and C590 repeat the C500 totals as PIS, COFINS
 * and ICMS detail, and D590 does the same for D500.
 */
using System.Text;
using Include.Core.Enums;
using Include.Core.Helper;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped;

public class SpedTelefoneEnergia
{
    public int NumeroNota { get; set; }
    public byte Serie { get; set; }
    public string Subserie { get; set; }
    public DateTime DataEmissao { get; set; }
    public Guid PessoaId { get; set; }
    public decimal TotalNota { get; set; }
    public decimal ValorIcms { get; set; }
    public decimal ValorPis { get; set; }
    public decimal ValorCofins { get; set; }
    public decimal Cfop { get; set; }
    public decimal Modelo { get; set; }

    /// <summary>
    /// Returns an empty string when efdPisCofins is false. Otherwise each field is prefixed with a
    /// pipe, empty fields are a bare pipe, and the closing || ends the last field. The number of #
    /// signs does not cap the digits: 1234.5 prints as 1234 plus two decimals under any of these
    /// patterns.
    /// </summary>
    public string RegistroC500(bool efdPisCofins)
    {
        StringBuilder registro = new StringBuilder();

        NumeroNota = int.Parse(NumeroNota.ToString().FormataTexto(9, EAlinhamentoTexto.DIREITA, "0"));

        if (efdPisCofins)
        {
            registro.Append("|C500");
            registro.Append("|0");
            registro.Append("|1");
            // The Guid is written in its default 36-character hyphenated form.
            registro.Append("|" + PessoaId);
            registro.Append("|" + Modelo);
            registro.Append("|00");
            registro.Append("|" + Serie);
            registro.Append("|" + Subserie);
            registro.Append("|02");
            registro.Append("|" + NumeroNota);
            registro.Append("|" + FuncoesSped.FormatoData(DataEmissao));
            registro.Append("|" + FuncoesSped.FormatoData(DataEmissao));
            registro.Append("|" + TotalNota.ToString("#############0.00"));
            registro.Append("|" + 0.ToString("##############0.00"));
            registro.Append("|" + TotalNota.ToString("###############0.00"));
            registro.Append("|" + "0,00");
            registro.Append("|" + "0,00");
            registro.Append("|" + "0,00");
            registro.Append("|" + TotalNota.ToString("##############0.00"));
            registro.Append("|" + ValorIcms.ToString("###############0.00"));
            registro.Append("|");
            registro.Append("|");
            registro.Append("|");
            registro.Append("|" + ValorPis.ToString("###########0.00"));
            registro.Append("|" + ValorCofins.ToString("###############0.00"));
            registro.Append("|");
            registro.Append("||");
        }
        
        return registro.ToString();
    }

    /// <summary>
    /// The rate field is ValorPis as a percentage of TotalNota: 16.50 over 1000.00 gives 1.65.
    /// TotalNota fills both base fields.
    /// </summary>
    public string RegistroC501()
    {
        return
            "|C501|01|" + TotalNota.ToString("###############0.00") + "|04|" +
            TotalNota.ToString("###############0.00") + "|" +
            ((ValorPis/TotalNota)*100).ToString("###############0.00") + "|" + ValorPis.ToString("###############0.00") + "||";
    }
        
    /// <summary>
    /// Same layout as C501 but with COFINS: 76.00 over 1000.00 gives a rate of 7.60.
    /// </summary>
    public string RegistroC505()
    {
        return
            "|C505|01|" + TotalNota.ToString("###############0.00") + "|04|" +
            TotalNota.ToString("###############0.00") + "|" +
            ((ValorCofins/TotalNota)*100).ToString("###############0.00") + "|" + ValorCofins.ToString("###############0.00") + "||";
    }

    /// <summary>
    /// The ICMS rate is ValorIcms over TotalNota times 100, so 250.00 over 1000.00 gives 25.00.
    /// Cfop uses decimal's default formatting, and the last three amounts are the literal 0,00.
    /// </summary>
    public string RegistroC590()
    {
        return
            "|C590|000|" + Cfop + "|" + ((ValorIcms/TotalNota)*100).ToString("######0.00") + "|" +
            TotalNota.ToString("#########0.00") + "|" + TotalNota.ToString("###########0.00") + "|" +
            ValorIcms.ToString("###########0.00") + "|0,00" +
            "|0,00|0,00||";
    }
    /// <summary>
    /// This line has no switch and always carries a fixed 22 where C500 writes Modelo. Serie,
    /// Subserie and NumeroNota go to FormataTexto with widths 4, 3 and 9 and fill character 0.
    /// </summary>
    public string RegistroD500()
    {
        StringBuilder registro = new StringBuilder();
        registro.Append("|D500");
        registro.Append("|0");
        registro.Append("|1");
        registro.Append("|" + PessoaId);
        registro.Append("|22");
        registro.Append("|00");
        registro.Append("|" + Serie.ToString().FormataTexto(4, EAlinhamentoTexto.DIREITA, "0"));
        registro.Append("|" + Subserie.FormataTexto(3, EAlinhamentoTexto.DIREITA, "0"));
        registro.Append("|" + NumeroNota.ToString().FormataTexto(9, EAlinhamentoTexto.DIREITA, "0"));
        registro.Append("|" + FuncoesSped.FormatoData(DataEmissao));
        registro.Append("|" + FuncoesSped.FormatoData(DataEmissao));
        registro.Append("|" + TotalNota.ToString("##############0.00"));
        registro.Append("|" + 0.ToString("###0.00"));
        registro.Append("|" + TotalNota.ToString("#############0.00"));
        registro.Append("|");
        registro.Append("|");
        registro.Append("|");
        registro.Append("|" + TotalNota.ToString("#########0.00"));
        registro.Append("|" + ValorIcms.ToString("#####0.00"));
        registro.Append("|");
        registro.Append("|" + ValorPis.ToString("######0.00"));
        registro.Append("|" + ValorCofins.ToString("######0.00"));
        registro.Append("|");
        registro.Append("||");
        return registro.ToString();
    }

    /// <summary>
    /// Same text as RegistroC590 except for the D590 tag.
    /// </summary>
    public string RegistroD590()
    {
        return
            "|D590|000|" + Cfop + "|" + ((ValorIcms/TotalNota)*100).ToString("######0.00") + "|" +
            TotalNota.ToString("#########0.00") + "|" + TotalNota.ToString("###########0.00") + "|" +
            ValorIcms.ToString("###########0.00") + "|0,00" +
            "|0,00|0,00||";
    }
}
