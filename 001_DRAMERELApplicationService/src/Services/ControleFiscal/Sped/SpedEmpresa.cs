/*
 * Holds a company's identification, address, accountant and tax-regime data, plus the collections
 * gathered for one reporting period, and turns them into the SPED header and company-level
 * registers. Versao picks a layout version from DataInicial and the PisCofins flag, and
 * Registro0000 embeds that version, so the flag must be set before the registers are read.
 * Free-text and number fields go through helper formatting before they are joined with pipes. The
 * constructor does not set PisCofins, LucroPresumido or EmpresaId, so they keep their defaults
 * until assigned.
 */
using Include.Core.Helper;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    using ViewModels = DRAMEREL.ApplicationService.ViewModels.ControleFiscal.Enums;

    public class SpedEmpresa
    {
        /// <summary>
        /// Every collection starts empty and each account starts as a new SpedContaContabil, so
        /// callers can add to them without null checks.
        /// </summary>
        public List<SpedContribuinteSubstituto> ContribuinteSubstituto { get; set; } = new List<SpedContribuinteSubstituto>();
        public List<SpedNotaFiscal> NotasFiscais { get; set; } = new List<SpedNotaFiscal>();
        public List<SpedNaturezaOperacao> NaturezasOperacao { get; set; } = new List<SpedNaturezaOperacao>();
        public List<SpedTelefoneEnergia> ContasEnergia { get; set; } = new List<SpedTelefoneEnergia>();
        public SpedContaContabil ContaContabilVenda { get; set; } = new SpedContaContabil();
        public SpedContaContabil ContaContabilPis { get; set; } = new SpedContaContabil();
        public SpedContaContabil ContaContabilCofins { get; set; } = new SpedContaContabil();
        public List<SpedPessoa> Pessoas { get; set; } = new List<SpedPessoa>();
        public List<SpedContribuinteSubstituto> ContribuiteSubstituto { get; set; } = new List<SpedContribuinteSubstituto>();
        public List<SpedProduto> Produtos { get; set; } = new List<SpedProduto>();
        public List<SpedUnidade> Unidades { get; set; } = new List<SpedUnidade>();

        /// <summary>
        /// Stores each argument as given, with no validation or trimming. NomeFantasia, Endereco,
        /// Numero, Complemento and Bairro must not be null, because Registro0005 calls Replace on
        /// them.
        /// </summary>
        public SpedEmpresa(ViewModels.ESpedFinalidadeArquivo tipoEscrituracao, byte situacaoEspecial, string reciboAnterior, DateTime dataInicial, DateTime dataFinal, string razaoSocial,
            string nomeFantasia, string cnpj, string cpf, string uF, string iE, string codigoIbge, string cep, string endereco, string numero, string complemento, string bairro,
            string telefone, string fax, string iM, string suframa, string perfilApuracao, byte atividade, string email, string contadorNome, string contadorCpf, string contadorCrc,
            string contadorCnpj, string contadorCep, string contadorEndereco, string contadorNumero, string contadorComplemento, string contadorBairro, string contadorTelefone, string contadorFax, string contadorEmail,
            string contadorCodigoIbge, bool simplesNacional)
        {
            this.TipoEscrituracao = tipoEscrituracao;
            this.SituacaoEspecial = situacaoEspecial;
            this.ReciboAnterior = reciboAnterior;
            this.DataInicial = dataInicial;
            this.DataFinal = dataFinal;
            this.RazaoSocial = razaoSocial;
            this.NomeFantasia = nomeFantasia;
            this.Cnpj = cnpj;
            this.Cpf = cpf;
            this.UF = uF;
            this.IE = iE;
            this.CodigoIbge = codigoIbge;
            this.Cep = cep;
            this.Endereco = endereco;
            this.Numero = numero;
            this.Complemento = complemento;
            this.Bairro = bairro;
            this.Telefone = telefone;
            this.Fax = fax;
            this.IM = iM;
            this.Suframa = suframa;
            this.PerfilApuracao = perfilApuracao;
            this.Atividade = atividade;
            this.Email = email;
            this.ContadorNome = contadorNome;
            this.ContadorCpf = contadorCpf;
            this.ContadorCrc = contadorCrc;
            this.ContadorCnpj = contadorCnpj;
            this.ContadorCep = contadorCep;
            this.ContadorEndereco = contadorEndereco;
            this.ContadorNumero = contadorNumero;
            this.ContadorComplemento = contadorComplemento;
            this.ContadorBairro = contadorBairro;
            this.ContadorTelefone = contadorTelefone;
            this.ContadorFax = contadorFax;
            this.ContadorEmail = contadorEmail;
            this.ContadorCodigoIbge = contadorCodigoIbge;
            this.SimplesNacional = simplesNacional;
        }

        #region Propriedades

        /// <summary>
        /// Takes four characters of the CNPJ digits starting at index 8; any mask punctuation is
        /// removed first.
        /// </summary>
        public int Id => Int32.Parse(Cnpj.RetornaNumeros().Substring(8, 4));
        public ViewModels.ESpedFinalidadeArquivo TipoEscrituracao { get; set; }
        public byte SituacaoEspecial { get; set; }
        public string ReciboAnterior { get; set; }
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public string UF { get; set; }
        public string IE { get; set; }
        public string CodigoIbge { get; set; }
        public string Cep { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string IM { get; set; }
        public string Suframa { get; set; }
        public string PerfilApuracao { get; set; }
        public byte Atividade { get; set; }
        public string Email { get; set; }
        public string ContadorNome { get; set; }
        public string ContadorCpf { get; set; }
        public string ContadorCrc { get; set; }
        public string ContadorCnpj { get; set; }
        public string ContadorCep { get; set; }
        public string ContadorEndereco { get; set; }
        public string ContadorNumero { get; set; }
        public string ContadorComplemento { get; set; }
        public string ContadorBairro { get; set; }
        public string ContadorTelefone { get; set; }
        public string ContadorFax { get; set; }
        public string ContadorEmail { get; set; }
        public string ContadorCodigoIbge { get; set; }
        public bool SimplesNacional { get; set; }
        public bool PisCofins { get; set; }
        public bool LucroPresumido { get; set; }
        public Guid EmpresaId { get; set; }

        #endregion

        #region Registros

        /// <summary>
        /// The two branches compare differently. The PIS/COFINS thresholds use &gt;= on the first
        /// day of a period, and the other branch uses &gt; on the day before it. So a period that
        /// starts on the first day of a threshold month gets the newer version in both branches.
        /// Checks run newest first and the first match wins, and anything earlier than every
        /// threshold gets the oldest code.
        /// </summary>
        public string Versao
        {
            get
            {
                if (PisCofins)
                {
                    if (DataInicial >= new DateTime(2020, 1, 1)) return "006";
                    if (DataInicial >= new DateTime(2019, 1, 1)) return "005";
                    if (DataInicial >= new DateTime(2018, 6, 1)) return "004";
                    if (DataInicial >= new DateTime(2014, 1, 1)) return "003";
                    return "002";
                }
                else
                {
                    if (DataInicial > new DateTime(2025, 8, 31)) return "019";
                    if (DataInicial > new DateTime(2023, 12, 31)) return "018";
                    if (DataInicial > new DateTime(2023, 4, 30)) return "017";
                    if (DataInicial > new DateTime(2021, 12, 31)) return "016";
                    if (DataInicial > new DateTime(2020, 12, 31)) return "015";
                    if (DataInicial > new DateTime(2019, 12, 31)) return "014";
                    if (DataInicial > new DateTime(2018, 12, 31)) return "013";
                    if (DataInicial > new DateTime(2017, 12, 31)) return "012";
                    if (DataInicial > new DateTime(2016, 12, 31)) return "011";
                    if (DataInicial > new DateTime(2015, 12, 31)) return "010";
                    if (DataInicial > new DateTime(2014, 12, 31)) return "009";
                    return "008";
                }
            }
        }

        public string Registro0000
        {
            get
            {
                // PIS/COFINS layout with 14 fields. The finality enum is shifted down by one, the
                // special situation and previous receipt are included, the company name passes
                // through ExaminaTexto, and the fixed codes 00 and 2 end the line.
                if (PisCofins) return string.Format("|{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}|{11}|{12}|{13}|", "0000", Versao, (int)TipoEscrituracao - 1, SituacaoEspecial.ToString(),
                   ReciboAnterior, FuncoesSped.FormatoData(DataInicial), FuncoesSped.FormatoData(DataFinal), RazaoSocial.ExaminaTexto(), Cnpj.RetornaNumeros(), UF, CodigoIbge.FormataTexto(7, Include.Core.Enums.EAlinhamentoTexto.Esquerda, " ").Trim(),
                   Suframa, "00", "2");
                // Other layout with 15 fields. Finality is written as its raw enum value, IE
                // digits follow UF, two fixed fields are empty, and PerfilApuracao and a fixed 1
                // end the line. In both layouts the IBGE code goes through FormataTexto with width
                // 7 and is then trimmed.
                return string.Format("|{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}|{11}|{12}|{13}|{14}|", "0000", Versao, (int)TipoEscrituracao, FuncoesSped.FormatoData(DataInicial),
                   FuncoesSped.FormatoData(DataFinal), RazaoSocial, Cnpj.RetornaNumeros(), "", UF, IE.RetornaNumeros(), CodigoIbge.FormataTexto(7, Include.Core.Enums.EAlinhamentoTexto.Esquerda, " ").Trim(), "", Suframa,
                   PerfilApuracao, "1");
            }
        }

        /// <summary>
        /// Pipes are stripped from the free-text fields because a pipe would split the field and
        /// shift every later column. Email is written as it is.
        /// </summary>
        public string Registro0005                // Dados Complementares da Empresa
            => string.Format("|{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|", "0005", NomeFantasia.Replace("|", ""), Cep.RetornaNumeros(), Endereco.Replace("|", ""),
                Numero.Replace("|", ""), Complemento.Replace("|", ""), Bairro.Replace("|", ""), FuncoesSped.FormataTelefone(Telefone), FuncoesSped.FormataTelefone(Fax), Email);

        /// <summary>
        /// When LucroPresumido is set, the second field is 2 and the last field is 9. Otherwise the
        /// second field is 1 and the last is empty. The middle two fields are always 1.
        /// </summary>
        public string Registro0110
            => string.Format("|{0}|{1}|{2}|{3}|{4}|", "0110", LucroPresumido ? 2 : 1, "1", "1", LucroPresumido ? "9" : "");

        /// <summary>
        /// The establishment code comes from Id, which parses four characters of the CNPJ digits
        /// starting at index 8 and is padded to at least two digits. CNPJ 11.222.333/0004-55 gives
        /// the digits 11222333000455, the slice 0004, Id 4 and the field 04. Substring throws if
        /// fewer than twelve characters remain after RetornaNumeros.
        /// </summary>
        public string Registro0140
            => string.Format("|{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|", "0140", Id.ToString("00"), RazaoSocial, Cnpj.RetornaNumeros(), UF, IE.RetornaNumeros(),
        CodigoIbge.FormataTexto(7, Include.Core.Enums.EAlinhamentoTexto.Esquerda, " ").Trim(), "", "");

        /// <summary>
        /// Accountant register. Document numbers and CEP go through RetornaNumeros, phone and fax
        /// go through FuncoesSped.FormataTelefone, and the IBGE code is formatted to width 7 and
        /// trimmed like the company's. Name and address parts are written without stripping pipes.
        /// </summary>
        public string Registro0100
         => $"|0100|{ContadorNome}|{ContadorCpf.RetornaNumeros()}|{ContadorCrc.RetornaNumeros()}|{ContadorCnpj.RetornaNumeros()}|{ContadorCep.RetornaNumeros()}|{ContadorEndereco}|{ContadorNumero}|{ContadorComplemento}|{ContadorBairro}|{FuncoesSped.FormataTelefone(ContadorTelefone)}|{FuncoesSped.FormataTelefone(ContadorFax)}|{ContadorEmail}|{ContadorCodigoIbge.FormataTexto(7, Include.Core.Enums.EAlinhamentoTexto.Esquerda, " ").Trim()}|";

        /// <summary>
        /// Opens a C-block establishment with the company's CNPJ digits and a fixed indicator of 2.
        /// </summary>
        public string RegistroC010
         => $"|C010|{Cnpj.RetornaNumeros()}|2|";

        #endregion
    }
}
