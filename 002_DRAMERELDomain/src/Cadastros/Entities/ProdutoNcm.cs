/*
 * Fiscal defaults keyed by an NCM code and a CEST code. They hold the tax type, the ICMS rate and
 * reduction, and the PIS/COFINS situation codes for sales and for purchases, plus the PIS/COFINS
 * natureza receita string. The class has no Id property. The constructor fixes every value except
 * ReducaoIcms, whose setter is public.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Validacao;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoNcm : EntityValidacao
{
    protected ProdutoNcm() { }
    public ProdutoNcm(
        string ncm,
        string cest,
        EFiscalTributo tributo,
        decimal aliquotaIcms,
        decimal reducaoIcms,
        EFiscalCstPisCofinsSaida pisCofinsCstVenda,
        string pisCofinsNaturezaReceita,
        EFiscalCstPisCofinsEntrada pisCofinsCstCompra)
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

    public string Ncm { get; private set; }
    public string Cest { get; private set; }
    public EFiscalTributo Tributo { get; private set; }
    public decimal AliquotaIcms { get; private set; }
    public decimal ReducaoIcms { get; set; }
    public EFiscalCstPisCofinsSaida PisCofinsCstVenda { get; private set; }
    public string PisCofinsNaturezaReceita { get; private set; }
    public EFiscalCstPisCofinsEntrada PisCofinsCstCompra { get; private set; }
}
