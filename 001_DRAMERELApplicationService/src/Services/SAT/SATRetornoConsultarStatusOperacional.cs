/*
 * Parses the pipe-separated reply to a SAT status query into network, memory, version, date and
 * operating-state properties, and derives Online and DiasSemComunicacaoSefaz from them. Carrega
 * fills the five shared fields first, then reads the rest inside a try block whose outcome is
 * recorded in Retorno. DataTexto turns the compact date fields into DateTime values.
 */
using System;

namespace DRAMEREL.ApplicationService.Services.SAT
{
    public class SATRetornoConsultarStatusOperacional : SATRetornoPadrao
    {
        /// <summary>
        /// String fields start as empty text so they can be read, and Online evaluated, even when
        /// Carrega stopped early.
        /// </summary>
        public string NumeroSerie { get; set; } = "";
        public string Tipo_Lan { get; set; } = "";
        public string Lan_Ip { get; set; } = "";
        public string Lan_Mac { get; set; } = "";
        public string Lan_Mask { get; set; } = "";
        public string Lan_Gw { get; set; } = "";
        public string Lan_Dns_1 { get; set; } = "";
        public string Lan_Dns_2 { get; set; } = "";
        public string Lan_Status { get; set; } = "";
        public string Nivel_Bateria { get; set; } = "";
        public string MemoriaTotal { get; set; } = "";
        public string MemoriaUsada { get; set; } = "";
        public DateTime DataAtual { get; set; }
        public string VersaoSoftwareBasico { get; set; } = "";
        public string VersaoLayout { get; set; } = "";
        public string ChaveUltimoSAT { get; set; } = "";
        public string Lista_Inicial { get; set; } = "";
        public string Lista_Final { get; set; } = "";
        public DateTime DataUltimaCFe { get; set; }
        public DateTime DataComunicacaoSEFAZ { get; set; }
        public DateTime CertificaoEmissao { get; set; }
        public DateTime CertificadoVencimento { get; set; }

        public enum enumEstadoOperacao
        {
            Desbloqueado = 0,
            BloqueiSefaz = 1,
            BloqueioContribuinte = 2,
            BloqueioAutonomo = 3,
            BloqueioParaDesativacao = 4
        }
        public enumEstadoOperacao EstadoOperacao { get; set; }

        public bool Online
        {
            get
            {
                // ToUpper makes the comparison ignore case, so "conectado" also counts as online;
                // any other status, including empty, gives false.
                return Lan_Status.ToUpper() == "CONECTADO";
            }
        }

        public int DiasSemComunicacaoSefaz
        {
            get
            {
                // The cast drops the fraction: 36 hours between the two dates gives 1.5 days and
                // returns 1. If index 24 was empty, DataComunicacaoSEFAZ stays at
                // DateTime.MinValue and the count is very large.
                return (int)DataAtual.Subtract(DataComunicacaoSEFAZ).TotalDays;
            }
        }

        public void Carrega(string TextoRetorno)
        {
            StringRetorno = TextoRetorno;
            var lista = TextoRetorno.Split('|');
            // A reply with no pipe leaves everything except StringRetorno untouched, including
            // Retorno.
            if (lista.Length == 1)
            {
                return;
            }

            NumeroSessao = lista[0];
            EEEEE = lista[1];
            mensagem = lista[2];
            cod = lista[3];
            mensagemSEFAZ = lista[4];
            // Any missing index or bad number or date from here on jumps to the catch and sets
            // Retorno to false; properties assigned before the failure keep their new values.
            try
            {
                NumeroSerie = lista[5];
                Tipo_Lan = lista[6];
                Lan_Ip = lista[7];
                Lan_Mac = lista[8];
                Lan_Mask = lista[9];
                Lan_Gw = lista[10];
                Lan_Dns_1 = lista[11];
                Lan_Dns_2 = lista[12];
                Lan_Status = lista[13];
                Nivel_Bateria = lista[14];
                MemoriaTotal = lista[15];
                MemoriaUsada = lista[16];
                DataAtual = DataTexto(lista[17]);
                VersaoSoftwareBasico = lista[18];
                VersaoLayout = lista[19];
                ChaveUltimoSAT = lista[20];
                Lista_Inicial = lista[21];
                Lista_Final = lista[22];

                // An empty date field leaves that property as it was, which is DateTime.MinValue
                // on a new object.
                if (!string.IsNullOrEmpty(lista[23]))
                {
                    DataUltimaCFe = DataTexto(lista[23]);
                }
                if (!string.IsNullOrEmpty(lista[24]))
                {
                    DataComunicacaoSEFAZ = DataTexto(lista[24]);
                }
                if (!string.IsNullOrEmpty(lista[25]))
                {
                    CertificaoEmissao = DataTexto(lista[25]);
                }
                if (!string.IsNullOrEmpty(lista[26]))
                {
                    CertificadoVencimento = DataTexto(lista[26]);
                }

                // int.Parse accepts any integer, and the cast keeps it even when no member has
                // that value; "2" gives BloqueioContribuinte.
                EstadoOperacao = (enumEstadoOperacao)int.Parse(lista[27]);


                Retorno = true;

            }
            catch
            {

                Retorno = false;
            }
        }

        /// <summary>
        /// Reads eight characters as year, month and day, and if text remains, six more as hour,
        /// minute and second; eight characters alone give midnight. Characters after the seconds
        /// are ignored. A shorter remainder, text that is not a number, or an impossible date
        /// throws, which Carrega's catch turns into Retorno false.
        /// </summary>
        private DateTime DataTexto(string Texto)
        {
            int d, m, h, mi, s;

            int Ano = Convert.ToInt32(Texto.Substring(0, 4));
            Texto = Texto.Remove(0, 4);
            m = Convert.ToInt32(Texto.Substring(0, 2));
            Texto = Texto.Remove(0, 2);
            d = Convert.ToInt32(Texto.Substring(0, 2));
            Texto = Texto.Remove(0, 2);

            h = 0;
            mi = 0;
            s = 0;
            if (Texto != "")
            {
                h = int.Parse(Texto.Substring(0, 2));
                Texto = Texto.Remove(0, 2);
                mi = int.Parse(Texto.Substring(0, 2));
                Texto = Texto.Remove(0, 2);
                s = int.Parse(Texto.Substring(0, 2));

            }
            return new DateTime(Ano, m, d, h, mi, s);
        }
    }
}
