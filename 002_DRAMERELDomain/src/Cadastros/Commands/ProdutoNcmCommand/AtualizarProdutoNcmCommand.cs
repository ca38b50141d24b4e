/*
 * Update variant of the NCM command that adds nothing of its own. Every tax field, from NCM and
 * CEST to the ICMS rates and PIS/COFINS codes, is passed straight to BaseProdutoNcmCommand.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoNcmCommand
{
    public class AtualizarProdutoNcmCommand : BaseProdutoNcmCommand
    {
        public AtualizarProdutoNcmCommand(string ncm, string cest, EFiscalTributo tributo, 
            decimal aliquotaIcms, decimal reducaoIcms, EFiscalCstPisCofinsSaida pisCofinsCstVenda, 
            string pisCofinsNaturezaReceita, EFiscalCstPisCofinsEntrada pisCofinsCstCompra) : base(ncm, cest, tributo, aliquotaIcms, reducaoIcms, pisCofinsCstVenda, pisCofinsNaturezaReceita, pisCofinsCstCompra)
        {
        }
    }
}
