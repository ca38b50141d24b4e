/*
 * Insert command for an NCM record. It forwards all eight fiscal values unchanged to the base
 * constructor and adds nothing of its own, so validation happens only when the handler builds the
 * entity.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoNcmCommand;
using DRAMEREL.Domain.Core.Commands;
public class InserirProdutoNcmCommand : BaseProdutoNcmCommand
{
    public InserirProdutoNcmCommand(string ncm, string cest, EFiscalTributo tributo, decimal aliquotaIcms, decimal reducaoIcms,
    EFiscalCstPisCofinsSaida pisCofinsCstVenda, string pisCofinsNaturezaReceita, EFiscalCstPisCofinsEntrada pisCofinsCstCompra) : base(ncm, cest,
    tributo, aliquotaIcms, reducaoIcms, pisCofinsCstVenda, pisCofinsNaturezaReceita, pisCofinsCstCompra)
    {
    }
}
