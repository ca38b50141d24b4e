/*
 * Builds the Bradesco-specific parts of a boleto on top of BaseBoleto: the barcode, its check
 * digit and the printed nosso número. CodigoBarra and DigitoCodigoBarraBradesco assemble the same
 * fields from Cedente, FatorVencimento, Valor and NossoNumero. The first inserts the check digit
 * after the bank code and "9"; the second leaves the digit out and computes it with Modulo_11.
 * Only Cedente's first carteira is used.
 */
using Include.Core.Enums;
using Include.Core.Helper;

namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Bradesco {
    /// <summary>
    /// Class of Boleto of Bradesco
    /// </summary>
    public class BoletoBradesco : BaseBoleto {

        /// <summary>
        /// Code bar of Bradesco
        /// </summary>
        public override string CodigoBarra {
            get {
                // The field widths are 3 bank + 1 + 1 digit + 4 due factor + 10 value + 4 agency +
                // carteira + 11 nosso número + 7 account + 1, so a 2-character carteira gives 44
                // characters. A value of 150.50 formatted with a comma separator becomes "150,50",
                // then "15050", then "0000015050".
                var result = Cedente.ContaBancoTabela.NumeroBanco.Substring(0, 3) +
                             "9" +
                             DigitoVerificadorCodigoBarra +
                             FatorVencimento.ToString("0000") +
                             Valor.ToString("###################0.00")
                                  .Replace(",", "")
                                  .FormataTexto(10, EAlinhamentoTexto.Direita, "0") +
                             Cedente.Agencia.FormataTexto(4, EAlinhamentoTexto.Direita, "0") +
                             Cedente.ContaBancoCarteiras[0].Carteira +
                             NossoNumero.FormataTexto(11, EAlinhamentoTexto.Direita, "0") +
                             Cedente.NumeroConta.FormataTexto(7, EAlinhamentoTexto.Direita, "0") +
                             "0";

                return result;
            }
        }

        /// <summary>
        /// Verify digit of Bradesco
        /// </summary>
        public override int DigitoVerificadorCodigoBarra {
            get { return DigitoCodigoBarraBradesco(); }
        }

        /// <summary>
        /// Nosso number printing
        /// </summary>
        public override string NossoNumeroImpressao {
            get {
                // For example, carteira "09" with NossoNumero "123" prints as "09/00000000123-"
                // followed by the digit computed over "0900000000123".
                var result = Cedente.ContaBancoCarteiras[0].Carteira + "/" +
                             NossoNumero.FormataTexto(11, EAlinhamentoTexto.Direita, "0") + "-" +
                             Digito_Verificador_NossoNumero_Bradesco(Cedente.ContaBancoCarteiras[0].Carteira +
                                                                     NossoNumero.FormataTexto(
                                                                                                     11, EAlinhamentoTexto.Direita, "0"));

                return result;
            }
        }

        private string Digito_Verificador_NossoNumero_Bradesco(string numero) {
            // For example, resto 1 gives "P", resto 0 gives "0", and resto 4 gives 11 - 4 = "7".
            var resto = Modulo_11(numero, 7, 1);
            var digito = 11 - resto;

            if (resto == 1) return "P";
            if (resto == 0) return "0";

            return digito.ToString();
        }

        /// <summary>
        /// Verify digit
        /// </summary>
        /// <returns>Return digit verification</returns>
        private int DigitoCodigoBarraBradesco() {
            // This must match CodigoBarra field for field, minus the check digit. Changing one
            // without the other makes the digit wrong.
            var sequencia = Cedente.ContaBancoTabela.NumeroBanco.Substring(0, 3) +
                            "9" +
                            FatorVencimento.ToString("0000") +
                            Valor.ToString("###################0.00")
                                 .Replace(",", "")
                                 .FormataTexto(10, EAlinhamentoTexto.Direita, "0") +
                            Cedente.Agencia.FormataTexto(4, EAlinhamentoTexto.Direita, "0") +
                            Cedente.ContaBancoCarteiras[0].Carteira +
                            NossoNumero.FormataTexto(11, EAlinhamentoTexto.Direita, "0") +
                            Cedente.NumeroConta.FormataTexto(7, EAlinhamentoTexto.Direita, "0") +
                            "0";

            // For example, resto 3 gives digit 8, while resto 0 or 1 gives 11 or 10, which the
            // rule below replaces with 1.
            var resto = Modulo_11(sequencia, 9, 1);
            var digito = 11 - resto;

            //Se o resto da divisão for 0 ou maior que 9 o digito sera 1, caso contrario, sera o resultado da diferença no calculo
            if (digito == 0 || digito > 9) {
                digito = 1;
            }

            return digito;
        }
    }
}
