/*
 * Holds the fields shared by the SAT reply classes and fills the first five from a pipe-separated
 * text. Subclasses declare their own Carrega, which repeats this and reads further fields.
 */
namespace DRAMEREL.ApplicationService.Services.SAT
{
    public class SATRetornoPadrao
    {
        public string StringRetorno { get; set; }
        /// <summary>
        /// This class's Carrega never sets Retorno.
        /// </summary>
        public bool Retorno { get; set; }
        public string NumeroSessao { get; set; }
        public string EEEEE { get; set; }
        public string mensagem { get; set; }
        public string cod { get; set; }
        public string mensagemSEFAZ { get; set; }

        /// <summary>
        /// Needs at least five fields; fewer throws IndexOutOfRangeException.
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
        }
    }
}
