/*
 * Parses the reply to a sale submission. Short error replies are handled first. Otherwise it reads
 * the shared fields and CCCC, then the Base64 file field decoded to text, the total and the QR
 * signature.
 */
using System;
using System.Text;

namespace DRAMEREL.ApplicationService.Services.SAT
{
    public class SATRetornoEnivarDadosVenda : SATRetornoPadrao
    {
        public string arquivoCFeBase64 { get; set; } = "";
        public string CCCC { get; set; }
        public string timeStamp { get; set; }
        public string chaveConsulta { get; set; }
        public decimal valorTotalCFe { get; set; }
        public string CPFCNPJValue { get; set; }
        public string assinaturaQRCODE { get; set; } = "";

        public void Carrega(string Retorno)
        {
            StringRetorno = Retorno;
            var lista = Retorno.Split('|');
            // A reply without pipes is kept whole as mensagem.
            if (lista.Length == 1)
            {
                this.mensagem = lista[0];
                return;
            }

            NumeroSessao = lista[0];
            // A first field of "ERRO", in any case, takes the second field as the message.
            if (NumeroSessao.ToUpper() == "ERRO")
            {
                this.mensagem = lista[1];
                return;
            }

            // A three-field reply carries its message at index 2.
            if (lista.Length == 3)
            {
                this.mensagem = lista[2];
                return;
            }

            EEEEE = lista[1];
            CCCC = lista[2];
            mensagem = lista[3];
            cod = lista[4];
            mensagemSEFAZ = lista[5];
            // A failure here ends parsing at that point and is discarded. Retorno is never set by
            // this method.
            try
            {
                arquivoCFeBase64 = lista[6];
                byte[] b;
                b = Convert.FromBase64String(arquivoCFeBase64);
                arquivoCFeBase64 = Encoding.UTF8.GetString(b);

                timeStamp = lista[7];
                chaveConsulta = lista[8];
                // The value is divided by 100: "1050" becomes 10.50.
                valorTotalCFe = decimal.Parse(lista[9]) / 100;
                CPFCNPJValue = lista[10];
                assinaturaQRCODE = lista[11];
            }
            catch
            {
            }
        }
    }
}
