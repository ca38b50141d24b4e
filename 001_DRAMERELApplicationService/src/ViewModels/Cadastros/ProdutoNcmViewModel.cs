using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Tax defaults for one NCM code; the code itself is the key.
    /// </summary>
    public class ProdutoNcmViewModel
    {
        public string Ncm { get; set; }
        public string Cest { get; set; }
        public EFiscalTributo Tributo { get; set; }
        public decimal AliquotaIcms { get; set; }
        public decimal ReducaoIcms { get; set; }
        public EFiscalCstPisCofinsSaida PisCofinsCstVenda { get; set; }
        public string PisCofinsNaturezaReceita { get; set; }
        public EFiscalCstPisCofinsEntrada PisCofinsCstCompra { get; set; }
    }
}
