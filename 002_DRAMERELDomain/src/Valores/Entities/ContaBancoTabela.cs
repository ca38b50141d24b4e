/*
 * Reference table of banks, each with a byte id, a name and a bank number kept as text. A nested
 * Factory produces the fixed seed list. ContaBanco points to a row through ContaBancoTabelaId, and
 * ContaBancos is the reverse side of that link. Unlike the other entities in this folder, it has
 * no base class and no EhValido, so nothing validates a row; its data is exactly what the
 * constructor or the factory supplies.
 */
namespace DRAMEREL.Domain.Valores.Entities;

/// <summary>
/// Plain class with no base type: Id is declared here as a byte instead of being inherited,
/// matching the byte ContaBancoTabelaId held by ContaBanco.
/// </summary>
public class ContaBancoTabela
{
    #region Construtores
    /// <summary>
    /// Leaves every property at its default (Id 0, strings null) and can be called only from this
    /// class, a subclass or reflection; the Factory uses the public constructor instead.
    /// </summary>
    protected ContaBancoTabela() { }

    /// <summary>
    /// Copies the three values as given, with no trimming, padding or check: new(3, name, "25")
    /// keeps "25" exactly rather than turning it into "025".
    /// </summary>
    public ContaBancoTabela(byte id, string nomeBanco, string numeroBanco)
    {
        Id = id;
        NomeBanco = nomeBanco;
        NumeroBanco = numeroBanco;
    }

    #endregion
    
    #region Propriedades
    /// <summary>
    /// A byte key, so at most 256 distinct ids fit (0 to 255); the factory uses 1 to 170, leaving 0
    /// and the 85 values from 171 to 255 free.
    /// </summary>
    public byte Id { get; private set; }
    /// <summary>
    /// Display name only; nothing here enforces uniqueness or a format.
    /// </summary>
    public string NomeBanco { get; private set; }
    /// <summary>
    /// Kept as a string because the seed values are not all plain digits: besides values like "237"
    /// there are ones with a letter prefix ("M15"), a hyphenated suffix ("083-3", "085-x") and no
    /// zero padding ("3", "25"). Comparing or sorting therefore works on text, where "25" comes
    /// after "237", unless the values are normalised first.
    /// </summary>
    public string NumeroBanco { get; private set; }
    #endregion
    
    #region Dependências
    /// <summary>
    /// Reverse navigation to every ContaBanco whose ContaBancoTabelaId equals this Id; neither
    /// constructor initialises it, so it is null until something assigns it.
    /// </summary>
    public virtual ICollection<ContaBanco> ContaBancos { get; set; }
    #endregion

    #region Factory
    /// <summary>
    /// Nested static class reached as ContaBancoTabela.Factory; it holds no state, and Lista1 is
    /// its only member.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// Seed list of 170 banks whose ids run from 1 to 170 in order, each appearing once. The
        /// getter builds a new list on every read, so a caller can add to or remove from what it
        /// gets without affecting later reads. Each read allocates 170 new objects, so keep one
        /// reference when the list is used repeatedly.
        /// </summary>
        public static List<ContaBancoTabela> Lista1
        {
            // Every entry goes through the public constructor, so each row gets the same plain
            // copy with no checks.
            get
            {
                // Each target-typed new(...) resolves to ContaBancoTabela(byte, string, string).
                // The int literals convert to byte implicitly because they are constants between 0
                // and 255, so an id above 255 fails to compile instead of wrapping. A new bank
                // should take the next id, 171, and ids must stay unique because ContaBanco rows
                // refer to them.
                return new List<ContaBancoTabela>()
                {
                    new(1, "Banco A.J.Renner S.A.", "654"),
                    new(2, "Banco ABC Brasil S.A.", "246"),
                    new(3, "Banco Alfa S.A.", "25"),
                    new(4, "Banco Alvorada S.A.", "641"),
                    new(5, "Banco Arbi S.A.", "213"),
                    new(6, "Banco Azteca do Brasil S.A.", "19"),
                    new(7, "Banco Banerj S.A.", "29"),
                    new(8, "Banco Bankpar S.A.", "0"),
                    new(9, "Banco Barclays S.A.", "740"),
                    new(10, "Banco BBM S.A.", "107"),
                    new(11, "Banco Beg S.A.", "31"),
                    new(12, "Banco BGN S.A.", "739"),
                    new(13, "Banco BM&F de Serviços de Liquidação e Custódia S.A", "96"),
                    new(14, "Banco BMG S.A.", "318"),
                    new(15, "Banco BNP Paribas Brasil S.A.", "752"),
                    new(16, "Banco Boavista Interatlântico S.A.", "248"),
                    new(17, "Banco Bonsucesso S.A.", "218"),
                    new(18, "Banco Bracce S.A.", "65"),
                    new(19, "Banco Bradesco BBI S.A.", "36"),
                    new(20, "Banco Bradesco Cartões S.A.", "204"),
                    new(21, "Banco Bradesco Financiamentos S.A.", "394"),
                    new(22, "Banco Bradesco S.A.", "237"),
                    new(23, "Banco Brascan S.A.", "225"),
                    new(24, "Banco BRJ S.A.", "M15"),
                    new(25, "Banco BTG Pactual S.A.", "208"),
                    new(26, "Banco BVA S.A.", "44"),
                    new(27, "Banco Cacique S.A.", "263"),
                    new(28, "Banco Caixa Geral - Brasil S.A.", "473"),
                    new(29, "Banco Capital S.A.", "412"),
                    new(30, "Banco Cargill S.A.", "40"),
                    new(31, "Banco Citibank S.A.", "745"),
                    new(32, "Banco Citicard S.A.", "M08"),
                    new(33, "Banco Clássico S.A.", "241"),
                    new(34, "Banco CNH Capital S.A.", "M19"),
                    new(35, "Banco Comercial e de Investimento Sudameris S.A.", "215"),
                    new(36, "Banco Cooperativo do Brasil S.A. - BANCOOB", "756"),
                    new(37, "Banco Cooperativo Sicredi S.A.", "748"),
                    new(38, "Banco CR2 S.A.", "75"),
                    new(39, "Banco Credibel S.A.", "721"),
                    new(40, "Banco Credit Agricole Brasil S.A.", "222"),
                    new(41, "Banco Credit Suisse (Brasil) S.A.", "505"),
                    new(42, "Banco Cruzeiro do Sul S.A.", "229"),
                    new(43, "Banco Cédula S.A.", "266"),
                    new(44, "Banco da Amazônia S.A.", "3"),
                    new(45, "Banco da China Brasil S.A.", "083-3"),
                    new(46, "Banco Daimlerchrysler S.A.", "M21"),
                    new(47, "Banco Daycoval S.A.", "707"),
                    new(48, "Banco de La Nacion Argentina", "300"),
                    new(49, "Banco de La Provincia de Buenos Aires", "495"),
                    new(50, "Banco de La Republica Oriental del Uruguay", "494"),
                    new(51, "Banco de Lage Landen Brasil S.A.", "M06"),
                    new(52, "Banco de Pernambuco S.A. - BANDEPE", "24"),
                    new(53, "Banco de Tokyo-Mitsubishi UFJ Brasil S.A.", "456"),
                    new(54, "Banco Dibens S.A.", "214"),
                    new(55, "Banco do Brasil S.A.", "1"),
                    new(56, "Banco do Estado de Sergipe S.A.", "47"),
                    new(57, "Banco do Estado do Pará S.A.", "37"),
                    new(58, "Banco do Estado do Piauí S.A. - BEP", "39"),
                    new(59, "Banco do Estado do Rio Grande do Sul S.A.", "41"),
                    new(60, "Banco do Nordeste do Brasil S.A.", "4"),
                    new(61, "Banco Fator S.A.", "265"),
                    new(62, "Banco Fiat S.A.", "M03"),
                    new(63, "Banco Fibra S.A.", "224"),
                    new(64, "Banco Ficsa S.A.", "626"),
                    new(65, "Banco Ford S.A.", "M18"),
                    new(66, "Banco GE Capital S.A.", "233"),
                    new(67, "Banco Gerdau S.A.", "734"),
                    new(68, "Banco GMAC S.A.", "M07"),
                    new(69, "Banco Guanabara S.A.", "612"),
                    new(70, "Banco Honda S.A.", "M22"),
                    new(71, "Banco Ibi S.A. Banco Múltiplo", "63"),
                    new(72, "Banco IBM S.A.", "M11"),
                    new(73, "Banco Industrial do Brasil S.A.", "604"),
                    new(74, "Banco Industrial e Comercial S.A.", "320"),
                    new(75, "Banco Indusval S.A.", "653"),
                    new(76, "Banco Intercap S.A.", "630"),
                    new(77, "Banco Intermedium S.A.", "077-9"),
                    new(78, "Banco Investcred Unibanco S.A.", "249"),
                    new(79, "Banco Itaucred Financiamentos S.A.", "M09"),
                    new(80, "Banco Itaú BBA S.A.", "184"),
                    new(81, "Banco ItaúBank S.A", "479"),
                    new(82, "Banco J. P. Morgan S.A.", "376"),
                    new(83, "Banco J. Safra S.A.", "74"),
                    new(84, "Banco John Deere S.A.", "217"),
                    new(85, "Banco KDB S.A.", "76"),
                    new(86, "Banco KEB do Brasil S.A.", "757"),
                    new(87, "Banco Luso Brasileiro S.A.", "600"),
                    new(88, "Banco Matone S.A.", "212"),
                    new(89, "Banco Maxinvest S.A.", "M12"),
                    new(90, "Banco Mercantil do Brasil S.A.", "389"),
                    new(91, "Banco Modal S.A.", "746"),
                    new(92, "Banco Moneo S.A.", "M10"),
                    new(93, "Banco Morada S.A.", "738"),
                    new(94, "Banco Morgan Stanley S.A.", "66"),
                    new(95, "Banco Máxima S.A.", "243"),
                    new(96, "Banco Opportunity S.A.", "45"),
                    new(97, "Banco Ourinvest S.A.", "M17"),
                    new(98, "Banco Panamericano S.A.", "623"),
                    new(99, "Banco Paulista S.A.", "611"),
                    new(100, "Banco Pecúnia S.A.", "613"),
                    new(101, "Banco Petra S.A.", "094-2"),
                    new(102, "Banco Pine S.A.", "643"),
                    new(103, "Banco Porto Seguro S.A.", "724"),
                    new(104, "Banco Pottencial S.A.", "735"),
                    new(105, "Banco Prosper S.A.", "638"),
                    new(106, "Banco PSA Finance Brasil S.A.", "M24"),
                    new(107, "Banco Rabobank International Brasil S.A.", "747"),
                    new(108, "Banco Randon S.A.", "088-4"),
                    new(109, "Banco Real S.A.", "356"),
                    new(110, "Banco Rendimento S.A.", "633"),
                    new(111, "Banco Ribeirão Preto S.A.", "741"),
                    new(112, "Banco Rodobens S.A.", "M16"),
                    new(113, "Banco Rural Mais S.A.", "72"),
                    new(114, "Banco Rural S.A.", "453"),
                    new(115, "Banco Safra S.A.", "422"),
                    new(116, "Banco Santander (Brasil) S.A.", "33"),
                    new(117, "Banco Schahin S.A.", "250"),
                    new(118, "Banco Semear S.A.", "743"),
                    new(119, "Banco Simples S.A.", "749"),
                    new(120, "Banco Société Générale Brasil S.A.", "366"),
                    new(121, "Banco Sofisa S.A.", "637"),
                    new(122, "Banco Standard de Investimentos S.A.", "12"),
                    new(123, "Banco Sumitomo Mitsui Brasileiro S.A.", "464"),
                    new(124, "Banco Topázio S.A.", "082-5"),
                    new(125, "Banco Toyota do Brasil S.A.", "M20"),
                    new(126, "Banco Tricury S.A.", "M13"),
                    new(127, "Banco Triângulo S.A.", "634"),
                    new(128, "Banco Volkswagen S.A.", "M14"),
                    new(129, "Banco Volvo (Brasil) S.A.", "M23"),
                    new(130, "Banco Votorantim S.A.", "655"),
                    new(131, "Banco VR S.A.", "610"),
                    new(132, "Banco WestLB do Brasil S.A.", "370"),
                    new(133, "BANESTES S.A. Banco do Estado do Espírito Santo", "21"),
                    new(134, "Banif-Banco Internacional do Funchal (Brasil)S.A.", "719"),
                    new(135, "Bank of America Merrill Lynch Banco Múltiplo S.A.", "755"),
                    new(136, "BankBoston N.A.", "744"),
                    new(137, "BB Banco Popular do Brasil S.A.", "73"),
                    new(138, "BES Investimento do Brasil S.A.-Banco de Investimento", "78"),
                    new(139, "BPN Brasil Banco Múltiplo S.A.", "69"),
                    new(140, "BRB - Banco de Brasília S.A.", "70"),
                    new(141, "Brickell S.A. Crédito, financiamento e Investimento", "092-2"),
                    new(142, "Caixa Econômica Federal", "104"),
                    new(143, "Citibank N.A.", "477"),
                    new(144, "Concórdia Banco S.A.", "081-7"),
                    new(145, "Cooperativa Central de Crédito Noroeste Brasileiro Ltda.", "097-3"),
                    new(146, "Cooperativa Central de Crédito Urbano-CECRED", "085-x"),
                    new(147, "Cooperativa Central de Economia e Credito Mutuo das Unicreds", "099-x"),
                    new(148, "Cooperativa Central de Economia e Crédito Mutuo das Unicreds 2", "090-2"),
                    new(149, "Cooperativa de Crédito Rural da Região de Mogiana", "089-2"),
                    new(150, "Cooperativa Unicred Central Santa Catarina", "087-6"),
                    new(151, "Credicorol Cooperativa de Crédito Rural", "098-1"),
                    new(152, "Deutsche Bank S.A. - Banco Alemão", "487"),
                    new(153, "Dresdner Bank Brasil S.A. - Banco Múltiplo", "751"),
                    new(154, "Goldman Sachs do Brasil Banco Múltiplo S.A.", "64"),
                    new(155, "Hipercard Banco Múltiplo S.A.", "62"),
                    new(156, "HSBC Bank Brasil S.A. - Banco Múltiplo", "399"),
                    new(157, "HSBC Finance (Brasil) S.A. - Banco Múltiplo", "168"),
                    new(158, "ING Bank N.V.", "492"),
                    new(159, "Itaú Unibanco Holding S.A.", "652"),
                    new(160, "Itaú Unibanco S.A.", "341"),
                    new(161, "JBS Banco S.A.", "79"),
                    new(162, "JPMorgan Chase Bank", "488"),
                    new(163, "Natixis Brasil S.A. Banco Múltiplo", "14"),
                    new(164, "NBC Bank Brasil S.A. - Banco Múltiplo", "753"),
                    new(165, "OBOE Crédito Financiamento e Investimento S.A.", "086-8"),
                    new(166, "Paraná Banco S.A.", "254"),
                    new(167, "UNIBANCO - União de Bancos Brasileiros S.A.", "409"),
                    new(168, "Unicard Banco Múltiplo S.A.", "230"),
                    new(169, "Unicred Central do Rio Grande do Sul", "091-4"),
                    new(170, "Unicred Norte do Paraná", "84")
                };
            }
        }
    }
    #endregion
}
