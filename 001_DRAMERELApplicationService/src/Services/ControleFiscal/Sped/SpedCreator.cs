/*
 * Builds a SPED text file line by line while counting how many lines each four-character register
 * code produced. Callers add whole blocks through InserirBloco or single lines through
 * AdicionarLinha, and then call FecharArquivo once, after every other line, because it writes the
 * block 9 totals from those counters. ConteudoArquivo then returns the text.
 */
using System.Text;
using DRAMEREL.ApplicationService.Services.ControleFiscal;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedCreator
    {
        StringBuilder conteudo = new StringBuilder();
        List<SpedTotalizadorLinhas> _contadores = new List<SpedTotalizadorLinhas>();

        #region Métodos públicos

        public void InserirBloco(char bloco, List<string> linhas)
        {
            AberturaBloco(bloco, (linhas.Count > 0));
            linhas.ForEach(x => AdicionarLinha(x));
            FechamentoBloco(bloco);
        }

        private void AberturaBloco(char bloco, bool temMovimento) => AdicionarLinha(string.Format("|{0}001|{1}|", bloco, (temMovimento) ? 0 : 1));

        private void FechamentoBloco(char bloco) => AdicionarLinha($"|{bloco}990");

        public void AdicionarLinha(string linha)
        {
            // The register code is read from characters 1 to 4, so each line must start with a
            // pipe and have at least five characters.
            string totalizador = linha.Substring(1, 4);
            SpedTotalizadorLinhas totalizadorLinhas = _contadores.Where(x => x.Totalizador == totalizador).FirstOrDefault();
            if (totalizadorLinhas == null)
            {
                totalizadorLinhas = new SpedTotalizadorLinhas(totalizador, 1);
                _contadores.Add(totalizadorLinhas);
            }
            else totalizadorLinhas.Quantidade++;
            if (totalizador.EndsWith("990"))
            {
                // A closing line is rewritten with its block's line count. The count sums every
                // counter that shares the block's first character and includes this line, so C001,
                // two C100 lines and C990 give |C990|4|.
                linha = $"|{totalizador}|{_contadores.Where(x => x.Totalizador.Substring(0, 1) == totalizador.Substring(0, 1)).Sum(x => x.Quantidade)}|";
            }
            conteudo.AppendLine(linha);
        }

        public void FecharArquivo()
        {
            AberturaBloco('9', true);
            _contadores.Add(new SpedTotalizadorLinhas("9900", 1));
            foreach (SpedTotalizadorLinhas registro in _contadores)
            {
                if (registro.Totalizador == "9900")
                {
                    AdicionarLinha("|9900|9990|1|");
                    AdicionarLinha("|9900|9999|1|");
                }
                AdicionarLinha($"|9900|{registro.Totalizador}|{registro.Quantidade}|");
            }
            FechamentoBloco('9');
            conteudo.Append($"|9999|{_contadores.Sum(x => x.Quantidade)}|");
        }

        public string ConteudoArquivo() => conteudo.ToString();

        #endregion
    }
}
