/*
 * Abstract base holding an NCM record's fiscal data: the NCM and CEST strings, a tax type, the
 * ICMS rate and reduction, and PIS/COFINS settings for sales and purchases. Derived commands pass
 * all eight values through the protected constructor.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoNcmCommand;
using DRAMEREL.Domain.Core.Commands;
public abstract class BaseProdutoNcmCommand : Command
{
    protected BaseProdutoNcmCommand(string ncm, string cest, EFiscalTributo tributo, decimal aliquotaIcms, decimal reducaoIcms,
        EFiscalCstPisCofinsSaida pisCofinsCstVenda, string pisCofinsNaturezaReceita, EFiscalCstPisCofinsEntrada pisCofinsCstCompra)
    {
        Ncm = ncm;
        Cest = cest;
        Tributo = tributo;
        AliquotaIcms = aliquotaIcms;
        ReducaoIcms = reducaoIcms;
        PisCofinsCstVenda = pisCofinsCstVenda;
        PisCofinsNaturezaReceita = pisCofinsNaturezaReceita;
        PisCofinsCstCompra = pisCofinsCstCompra;
    }
    /// <summary>
    /// The NCM string is the record's key; the delete command and the repository lookup use it in
    /// place of a Guid.
    /// </summary>
    public string Ncm { get; private set; }
    public string Cest { get; private set; }
    public EFiscalTributo Tributo { get; private set; }
    public decimal AliquotaIcms { get; private set; }
    public decimal ReducaoIcms { get; private set; }
    public EFiscalCstPisCofinsSaida PisCofinsCstVenda { get; private set; }
    public string PisCofinsNaturezaReceita { get; private set; }
    public EFiscalCstPisCofinsEntrada PisCofinsCstCompra { get; private set; }
}
