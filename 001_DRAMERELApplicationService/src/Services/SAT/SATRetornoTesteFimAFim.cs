/*
 * Parses the reply into the five shared fields, then the file, time stamp, document number and
 * query key from indexes 5 to 8.
 */
namespace DRAMEREL.ApplicationService.Services.SAT
{
    public class SATRetornoTesteFimAFim : SATRetornoPadrao
    {
        public string arquivoCFeBase64 { get; set; }
        public string timeStamp { get; set; }
        public string numDocFiscal { get; set; }
        public string chaveConsulta { get; set; }

        public void Carrega(string Retorno)
        {
            StringRetorno = Retorno;

            string[] listaResposta = Retorno.Split('|');

            NumeroSessao = listaResposta[0];
            EEEEE = listaResposta[1];
            mensagem = listaResposta[2];
            cod = listaResposta[3];
            mensagemSEFAZ = listaResposta[4];
            // Kept as the raw Base64 text, unlike SATRetornoExtrairLogs and
            // SATRetornoEnivarDadosVenda, which decode it.
            arquivoCFeBase64 = listaResposta[5];
            timeStamp = listaResposta[6];
            numDocFiscal = listaResposta[7];
            chaveConsulta = listaResposta[8];
        }
    }
}
