/*
 * Boleto whose overrides return a zero check digit and an empty barcode and printed number, so
 * only the base data fields carry values.
 */
namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter
{
    public class BoletoInter : BaseBoleto
    {
        public override int DigitoVerificadorCodigoBarra => 0;
        public override string CodigoBarra => string.Empty;
        public override string NossoNumeroImpressao => string.Empty;
    }
}
