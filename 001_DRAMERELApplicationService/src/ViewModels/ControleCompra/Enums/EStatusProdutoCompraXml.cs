/*
 * Declares how an XML purchase product was matched, with 0 meaning not identified, which is also
 * the default.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra.Enums;

public enum EStatusProdutoCompraXml
{
    NaoIdentificado = 0,
    IdentificadoCodigoBarra = 1,
    IdentificadoCodigoFornecedor = 2
}
