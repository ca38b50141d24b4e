/*
 * Splits free text into five fixed slots of at most 78 characters each, read back through Linha1
 * to Linha5; slots that receive no text stay empty strings.
 */
namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterMensagemViewModel
    {
        private List<string> _linhas { get; set; }

        public BoletoInterMensagemViewModel(string mensagem)
        {
            _linhas = new List<string>() { "", "", "", "", "" };

            // Stops when the text runs out or five slots are filled, so anything past 390
            // characters is dropped; e.g. 100 characters give Linha1 of 78, Linha2 of 22 and three
            // empty lines. A null message throws on Length.
            for (int i = 0; mensagem != "" && i < 5; i++)
            {
                if (mensagem.Length > 78)
                {
                    _linhas[i] = mensagem.Substring(0, 78);
                    mensagem = mensagem.Substring(78);
                }
                else
                {
                    _linhas[i] = mensagem;
                    mensagem = "";
                }
            }
        }

        public string Linha1
        {
            get { return _linhas[0]; }
        }

        public string Linha2
        {
            get { return _linhas[1]; }
        }

        public string Linha3
        {
            get { return _linhas[2]; }
        }

        public string Linha4
        {
            get { return _linhas[3]; }
        }

        public string Linha5
        {
            get { return _linhas[4]; }
        }
    }
}
