/*
 * Parses a log-extraction reply: the five shared fields, then a Base64 field at index 5, decoded
 * as UTF-8 and stored back in arquivoCFeBase64.
 */
using System;
using System.Text;

namespace DRAMEREL.ApplicationService.Services.SAT
{
    public class SATRetornoExtrairLogs : SATRetornoPadrao
    {
        public string arquivoCFeBase64 { get; set; }

        public void Carrega(string Retorno)
        {
            StringRetorno = Retorno;
            var lista = Retorno.Split('|');

            NumeroSessao = lista[0];
            EEEEE = lista[1];
            mensagem = lista[2];
            cod = lista[3];
            mensagemSEFAZ = lista[4];
            arquivoCFeBase64 = lista[5];
            byte[] b;
            // There is no try block here, so bad Base64 throws FormatException out of Carrega.
            b = Convert.FromBase64String(arquivoCFeBase64);
            arquivoCFeBase64 = Encoding.UTF8.GetString(b);
        }
    }
}
