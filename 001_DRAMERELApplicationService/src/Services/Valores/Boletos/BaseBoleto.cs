using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Valores;

namespace DRAMEREL.ApplicationService.Services.Valores.Boletos
{
    /// <summary>
    /// Common data and check-digit routines for a bank slip. Each bank supplies the barcode, its
    /// check digit and the printed "nosso número".
    /// </summary>
    public abstract class BaseBoleto
    {
        public ContaBancoViewModel Cedente { get; set; } = null!;

        public PessoaViewModel Sacado { get; set; } = null!;

        public string NossoNumero { get; set; } = null!;

        public DateTime DataVencimento { get; set; }

        public DateTime DataProcessamento { get; set; }

        public decimal Valor { get; set; }

        public decimal Multa { get; set; }

        public decimal Juros { get; set; }

        public string Observacao { get; set; } = null!;

        #region Propriedades de Impressão

        /// <summary>
        /// Number of whole days between the due date and a fixed base date, in FEBRABAN's four
        /// digits: past 9999 (21 Feb 2025) the count starts again at 1000 (22 Feb 2025). The
        /// absolute value makes due dates before the base give a positive count as well.
        /// </summary>
        public int FatorVencimento
        {
            get
            {
                var fatorVencimentoAtual = new DateTime(1997, 10, 7);
                var diff = DataVencimento.Subtract(fatorVencimentoAtual);
                return (Math.Abs(diff.Days) - 1000) % 9000 + 1000;
            }
        }

        public string LinhaDigitavel
        {
            get { return MontagemLinhaDigitavel(); }
        }

        public abstract int DigitoVerificadorCodigoBarra { get; }

        public abstract string CodigoBarra { get; }

        public abstract string NossoNumeroImpressao { get; }

        #endregion Propriedades de Impressão

        #region Métodos Privados

        /// <summary>
        /// Builds the typeable line from a 44-digit barcode: three fields with mod-10 digits, the
        /// barcode check digit, then due-date factor plus value. A shorter barcode makes Substring
        /// throw.
        /// </summary>
        private string MontagemLinhaDigitavel()
        {
            var codigo = CodigoBarra;

            //Campo 1 - Cod Banco(3) + Cod moeda(1) + 5 primeiros do livre
            var campo1 = codigo.Substring(0, 4);
            // Barcode positions 20–24 are the first five digits of the free field; positions 5–19
            // hold the check digit, factor and value.
            var campo1Aux = codigo.Substring(19, 5);
            var campo1Mod10 = Modulo10(campo1 + campo1Aux);
            var campo1Format = campo1 + campo1Aux + campo1Mod10;
            // Fields 1 to 3 are shown with a dot after their fifth digit, e.g. "12345.67890".
            var campo1M = campo1Format.Substring(0, 5) + "." + campo1Format.Substring(5);

            //Campo 2 - Posição 6 a 15 do campo livre + MOD 10 do campo
            var campo2 = codigo.Substring(24, 10);
            var campo2Mod10 = Modulo10(campo2);
            var campo2Format = campo2 + campo2Mod10;
            var campo2M = campo2Format.Substring(0, 5) + "." + campo2Format.Substring(5);

            //Campo 3 - Posição 16 a 25 do campo livre + MOD 10 do campo
            var campo3 = codigo.Substring(34, 10);
            var campo3Mod10 = Modulo10(campo3);
            var campo3Format = campo3 + campo3Mod10;
            var campo3M = campo3Format.Substring(0, 5) + "." + campo3Format.Substring(5);

            //Campo 4 - Digito verificador do código de barras
            var campo4 = codigo.Substring(4, 1);

            //Campo 5 - Data de vencimento + Valor(completando com zeros a esquerda caso tenha menos que 10 digitos)
            campo1Aux = codigo.Substring(5, 4);
            // The ten digits after the factor are the value in cents, already zero-padded in the
            // barcode.
            var campo5Aux = codigo.Substring(9, 10);
            var campo5 = campo1Aux + campo5Aux;

            var retorno = campo1M + " " + campo2M + " " + campo3M + " " + campo4 + " " + campo5;

            return retorno;
        }

        #endregion Métodos Privados

        #region Cálculos genéricos para boleto

        /// <summary>
        /// Calcula o Dígito Verificador utilizando o método Modulo11
        /// </summary>
        public int Modulo11Invertido(string num)
        {
            // Weights run 9, 8, … 2 from the rightmost digit and then start again at 9.
            var bbase = 2; // comeca a multiplicar em 2 - do livre
            var baseMultiplicacao = 9; //multiplica até 9- do livre
            var multiplicador = baseMultiplicacao;
            var numero = 0;

            for (var i = num.Length; i > 0; i--)
            {
                numero += (int.Parse(num.Substring(i - 1, 1))) * multiplicador;

                multiplicador--;

                if (multiplicador < bbase)
                {
                    multiplicador = baseMultiplicacao;
                }
            }
            var retorno = numero % 11;

            // A remainder of 10 becomes 0 so the result is always a single digit.
            if (retorno > 9)
                retorno = 0;

            return retorno;
        }

        /// <summary>
        /// Para BB 0 NAO é trocado por 5 e 1 por 1 no cálculo do Mod11
        /// </summary>
        public int Modulo11InvertidoBB(string num)
        {
            var bbase = 2; // comeca a multiplicar em 2 - do livre
            var baseMultiplicacao = 9; //multiplica até 9- do livre
            var multiplicador = baseMultiplicacao;
            var numero = 0;

            for (var i = num.Length; i > 0; i--)
            {
                numero += (int.Parse(num.Substring(i - 1, 1))) * multiplicador;

                multiplicador--;

                if (multiplicador < bbase)
                {
                    multiplicador = baseMultiplicacao;
                }
            }
            // Unlike Modulo11Invertido, a remainder of 10 is returned unchanged; the caller must
            // handle it.
            var retorno = numero % 11;

            return retorno;
        }

        /// <summary>
        /// Calcula o Dígito Verificador utilizando o módulo10
        /// </summary>
        private string Modulo10(string campo)
        {
            var codigo = campo;
            var multiplicarPor2EJuntar = "";
            // Weights alternate 2, 1, 2, … starting at the rightmost digit.
            var multiplicador = 2; // primeiro é multiplicado por 2
            int somar, resto, resultado;
            for (var i = codigo.Length; i > 0; i--)
            {
                var mult = (int.Parse(codigo.Substring(i - 1, 1))) * multiplicador;
                // Products are joined as text so that two-digit products are summed digit by
                // digit. For example, 7×2=14 adds 1+4.
                multiplicarPor2EJuntar += mult.ToString();

                if (multiplicador == 2)
                    multiplicador = 1; // alternar a multiplicação
                else
                    multiplicador = 2; // alternar a multiplicação
            }
            somar = 0;

            for (var i = multiplicarPor2EJuntar.Length; i > 0; i--)
            {
                somar += int.Parse(multiplicarPor2EJuntar.Substring(i - 1, 1));
            }
            resto = somar % 10;
            resultado = 10 - resto;

            // A sum that is a multiple of 10 gives digit 0 instead of 10.
            if (resto == 0)
                resultado = 0;

            return resultado.ToString();
        }

        /// <summary>
        /// Calcula a data juliana para cálculo
        /// </summary>
        public int RetornaDataJuliana(DateTime Data)
        {
            dynamic fator;
            var ano = Data.Year;
            var mes = Data.Month;
            var dia = Data.Day;
            fator = (ano - 1) * 365 - (ano / 100) + ano / 400 + (ano - 1) / 4;
            if (mes > 2)
            {
                if ((ano % 100 != 0 && ano % 4 == 0) || ano % 400 == 0)
                {
                    fator = fator + 1;
                }
            }
            fator = fator + 31 * (mes - 1) + dia;
            if (mes > 2)
                fator = fator - 3;
            if (mes > 4)
                fator = fator - 1;
            if (mes > 6)
                fator = fator - 1;
            if (mes > 9)
                fator = fator - 1;
            if (mes > 11) fator = fator - 1;
            return fator;
        }

        /// <summary>
        /// Calcula o Dígito Verificador utilizando o método Modulo11
        /// </summary>
        public int Modulo_11(string num, int baseModulo = 9, int r = 0)
        {
            // Weights start at 2 on the rightmost digit and rise to baseModulo before wrapping
            // back to 2.
            var numero = 0;
            var multiplicador = 2;

            for (var i = num.Length - 1; i > -1; i--)
            {
                var calculoModulo = int.Parse(num.Substring(i, 1)) * multiplicador;
                numero += calculoModulo;
                if (multiplicador == baseModulo)
                {
                    multiplicador = 1;
                }
                multiplicador++;
            }

            // r = 0 gives the check digit (sum×10 mod 11, with 10 turned into 0). r = 1 gives the
            // raw remainder. Any other r returns 0.
            if (r == 0)
            {
                numero *= 10;
                var digito = numero % 11;
                if (digito == 10)
                {
                    digito = 0;
                }
                return digito;
            }
            if (r == 1)
            {
                return numero % 11;
            }
            return 0;
        }

        #endregion Cálculos genéricos para boleto
    }
}
