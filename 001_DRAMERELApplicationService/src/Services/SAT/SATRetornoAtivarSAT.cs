/*
 * Parses a pipe-separated reply into the shared fields, plus CSR taken from index 5.
 */
namespace DRAMEREL.ApplicationService.Services.SAT
{
    public class SATRetornoAtivarSAT : SATRetornoPadrao
    {
        public string CSR { get; set; }

        /// <summary>
        /// Hides the base Carrega rather than overriding it, so a call through a SATRetornoPadrao
        /// reference never fills CSR.
        /// </summary>
        public void Carrega(string texto)
        {
            StringRetorno = texto;
            var listaResposta = texto.Split('|');

            NumeroSessao = listaResposta[0];
            EEEEE = listaResposta[1];
            mensagem = listaResposta[2];
            cod = listaResposta[3];
            mensagemSEFAZ = listaResposta[4];
            CSR = listaResposta[5];
        }
    }
}
