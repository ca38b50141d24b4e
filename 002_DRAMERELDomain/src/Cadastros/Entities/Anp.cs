/*
 * Defines a catalogue record that pairs a code string with a description and links to the Produto
 * items that reference it. An instance is built either through the public two-argument constructor
 * or, with no values, through the protected one. The nested AnpFactory builds the seed catalogue
 * by calling the public constructor once for each literal pair and returns a new list each time.
 * Neither constructor creates the Produtos collection, so it starts null until someone assigns it.
 * After construction, the code and description can only be changed from inside the class, and no
 * member here changes them.
 */
namespace DRAMEREL.Domain.Cadastros.Entities;

/// <summary>
/// Unlike Cidade, this class does not derive from Entity and declares no Id. CodigoAnp and
/// Descricao are its only scalar data, and there is no EhValido method to consult.
/// </summary>
public class Anp
{
    /// <summary>
    /// Leaves both strings and Produtos null. Because it is protected, only code inside Anp
    /// (including AnpFactory), derived classes or reflection can reach it, so ordinary callers must
    /// use the two-argument constructor.
    /// </summary>
    protected Anp()
    {
    }

    /// <summary>
    /// Stores both arguments as given, with no checks: a null, empty or malformed code is accepted,
    /// and duplicate codes are not detected here. The code is kept as a string, so comparisons are
    /// textual. For example, "210202003" sorts before "320101001" character by character rather
    /// than numerically, and a leading zero would be kept.
    /// </summary>
    public Anp(string codigoAnp, string descricao)
    {
        // The value is not trimmed or normalised, so "810201001 " with a trailing space would
        // count as a different code from "810201001".
        CodigoAnp = codigoAnp;
        Descricao = descricao;
    }

    /// <summary>
    /// Private setters mean only code inside Anp could change these values, and no member here
    /// does. An instance's code and description therefore stay as constructed, apart from
    /// reflection.
    /// </summary>
    public string CodigoAnp { get; private set; }
    /// <summary>
    /// The seed descriptions are upper case with accents, but nothing here enforces case or length,
    /// so a caller's mixed-case text is kept exactly as written.
    /// </summary>
    public string Descricao { get; private set; }
    /// <summary>
    /// Virtual and publicly settable, with no initialiser. New instances, including every seed
    /// entry from AnpFactory, have it null, so code that adds products must assign a collection
    /// first. Being virtual, it can be overridden by a subclass.
    /// </summary>
    public virtual ICollection<Produto> Produtos { get; set; }

    //  *********************************   SEED   *********************************

    public static class AnpFactory
    {
        /// <summary>
        /// Each call runs the collection initialiser again, creating new Anp objects and a new
        /// List. A caller can therefore add or remove entries, or set Produtos on them, without
        /// affecting later calls or other callers. Entries are created in the order written, which
        /// is alphabetical by description rather than by code. The method neither sorts nor removes
        /// duplicates. Every item goes through the two-argument constructor, so each has its code
        /// and description set and Produtos null.
        /// </summary>
        public static List<Anp> Todos()
            => new()
            {
                new("810201001","ÁLCOOL METÍLICO"),
                new("820101001","BIODIESEL B100"),
                new("820101010","BIODIESEL FORA DE ESPECIFICAÇÃO"),
                new("610101009","BRIGHT STOCK"),
                new("210202003","BUTADIENO"),
                new("210202001","BUTANO"),
                new("210202002","BUTANO ESPECIAL"),
                new("620501002","CICLO DIESEL"),
                new("620501001","CICLO OTTO"),
                new("610101005","CILINDRO I"),
                new("610101006","CILINDRO II"),
                new("620601003","CORRENTE DE MOTOSSERRA"),
                new("340101002","DERIVADOS LEVES INTERMEDIÁRIOS"),
                new("560101002","DERIVADOS PESADOS INTERMEDIÁRIOS"),
                new("820101026","DIESEL B S1800 PARA GERAÇÃO DE ENERGIA ELÉTRICA"),
                new("820101032","DIESEL B S50 PARA GERAÇÃO DE ENERGIA ELÉTRICA"),
                new("820101027","DIESEL B S500 PARA GERAÇÃO DE ENERGIA ELÉTRICA"),
                new("820101004","DIESEL B10"),
                new("820101005","DIESEL B15"),
                new("820101022","DIESEL B2 ESPECIAL - 200 PPM ENXOFRE"),
                new("820101014","DIESEL B20 S1800 - ADITIVADO"),
                new("820101006","DIESEL B20 S1800 - COMUM"),
                new("820101031","DIESEL B20 S50 ADITIVADO"),
                new("820101030","DIESEL B20 S50 COMUM"),
                new("820101016","DIESEL B20 S500 - ADITIVADO"),
                new("820101015","DIESEL B20 S500 - COMUM"),
                new("820101025","DIESEL B30"),
                new("820101007","DIESEL B4 S1800 - ADITIVADO"),
                new("820101002","DIESEL B4 S1800 - COMUM"),
                new("820101009","DIESEL B4 S500 - ADITIVADO"),
                new("820101008","DIESEL B4 S500 - COMUM"),
                new("820101017","DIESEL MARÍTIMO - DMA B2"),
                new("820101018","DIESEL MARÍTIMO - DMA B5"),
                new("820101019","DIESEL MARÍTIMO - DMB B2"),
                new("820101020","DIESEL MARÍTIMO - DMB B5"),
                new("820101021","DIESEL NÁUTICO B2 ESPECIAL - 200 PPM ENXOFRE"),
                new("420201001","DMA - MGO"),
                new("420201003","DMB - MDO"),
                new("620101002","ENGRENAGENS E SISTEMAS CIRCULATÓRIOS"),
                new("620101007","ESTAMPAGEM"),
                new("210301001","ETANO"),
                new("810102001","ETANOL ANIDRO"),
                new("810102004","ETANOL ANIDRO COM CORANTE"),
                new("810102002","ETANOL ANIDRO FORA DE ESPECIFICAÇÃO"),
                new("810102003","ETANOL ANIDRO PADRÃO"),
                new("810101002","ETANOL HIDRATADO ADITIVADO"),
                new("810101001","ETANOL HIDRATADO COMUM"),
                new("810101003","ETANOL HIDRATADO FORA DE ESPECIFICAÇÃO"),
                new("210301002","ETENO"),
                new("210302004","GÁS ÁCIDO"),
                new("210101001","GÁS COMBUSTÍVEL"),
                new("210302003","GÁS DE XISTO"),
                new("210302002","GÁS INTERMEDIÁRIO"),
                new("210204001","GÁS LIQUEFEITO INTERMEDIÁRIO"),
                new("220101003","GÁS NATURAL COMPRIMIDO"),
                new("220101004","GÁS NATURAL LIQUEFEITO"),
                new("220101002","GÁS NATURAL SECO"),
                new("220101001","GÁS NATURAL ÚMIDO"),
                new("220101005","GÁS NATURAL VEICULAR"),
                new("220101006","GÁS NATURAL VEICULAR PADRÃO"),
                new("520101001","GASÓLEOS"),
                new("320101001","GASOLINA A COMUM"),
                new("320101003","GASOLINA A FORA DE ESPECIFICAÇÃO"),
                new("320101002","GASOLINA A PREMIUM"),
                new("320103001","GASOLINA AUTOMOTIVA PADRÃO"),
                new("320102002","GASOLINA C ADITIVADA"),
                new("320102001","GASOLINA C COMUM"),
                new("320102004","GASOLINA C FORA DE ESPECIFICAÇÃO"),
                new("320102003","GASOLINA C PREMIUM"),
                new("320201001","GASOLINA DE AVIAÇÃO"),
                new("320201002","GASOLINA DE AVIAÇÃO FORA DE ESPECIFICAÇÃO"),
                new("220102001","GASOLINA NATURAL (C5+)"),
                new("320301002","GASOLINA PARA EXPORTAÇÃO"),
                new("210203001","GLP"),
                new("210203002","GLP FORA DE ESPECIFICAÇÃO"),
                new("650101001","GRAXAS MINERAIS"),
                new("620101001","HIDRÁULICO"),
                new("610201001","HIDROGENADO LEVE"),
                new("610201002","HIDROGENADO MÉDIO"),
                new("610201003","HIDROGENADO PESADO"),
                new("620101004","ISOLANTE TIPO A"),
                new("620101005","ISOLANTE TIPO B"),
                new("220102002","LÍQUIDO DE GÁS NATURAL"),
                new("640201001","MACROOLEOSAS"),
                new("640101001","MICROOLEOSAS"),
                new("620502001","MOTORES 2 TEMPOS"),
                new("610101002","NEUTRO LEVE"),
                new("610401002","NEUTRO LEVE RR"),
                new("610101003","NEUTRO MÉDIO"),
                new("610401003","NEUTRO MÉDIO RR"),
                new("610101004","NEUTRO PESADO"),
                new("610401004","NEUTRO PESADO RR"),
                new("510101003","ÓLEO COMBUSTÍVEL A FORA DE ESPECIFICAÇÃO"),
                new("510101001","ÓLEO COMBUSTÍVEL A1"),
                new("510101002","ÓLEO COMBUSTÍVEL A2"),
                new("510102003","ÓLEO COMBUSTÍVEL B FORA DE ESPECIFICAÇÃO"),
                new("510102001","ÓLEO COMBUSTÍVEL B1"),
                new("510102002","ÓLEO COMBUSTÍVEL B2"),
                new("510201001","ÓLEO COMBUSTÍVEL MARÍTIMO"),
                new("510201002","ÓLEO COMBUSTÍVEL MARÍTIMO FORA DE ESPECIFICAÇÃO"),
                new("510201003","ÓLEO COMBUSTÍVEL MARÍTIMO MISTURA (MF)"),
                new("510301003","ÓLEO COMBUSTÍVEL PARA GERAÇÃO ELÉTRICA"),
                new("560101001","ÓLEO DE XISTO"),
                new("420105001","ÓLEO DIESEL A S10"),
                new("420101005","ÓLEO DIESEL A S1800 - ADITIVADO"),
                new("420101004","ÓLEO DIESEL A S1800 - COMUM"),
                new("420101003","ÓLEO DIESEL A S1800 - FORA DE ESPECIFICAÇÃO"),
                new("420102006","ÓLEO DIESEL A S50"),
                new("420102005","ÓLEO DIESEL A S500 - ADITIVADO"),
                new("420102004","ÓLEO DIESEL A S500 - COMUM"),
                new("420102003","ÓLEO DIESEL A S500 - FORA DE ESPECIFICAÇÃO"),
                new("420104001","ÓLEO DIESEL AUTOMOTIVO ESPECIAL - ENXOFRE 200 PPM"),
                new("820101033","ÓLEO DIESEL B S10 - ADITIVADO"),
                new("820101034","ÓLEO DIESEL B S10 - COMUM"),
                new("820101011","ÓLEO DIESEL B S1800 - ADITIVADO"),
                new("820101003","ÓLEO DIESEL B S1800 - COMUM"),
                new("820101028","ÓLEO DIESEL B S50 - ADITIVADO"),
                new("820101029","ÓLEO DIESEL B S50 - COMUM"),
                new("820101013","ÓLEO DIESEL B S500 - ADITIVADO"),
                new("820101012","ÓLEO DIESEL B S500 - COMUM"),
                new("420301003","ÓLEO DIESEL FORA DE ESPECIFICAÇÃO"),
                new("420201002","ÓLEO DIESEL MARÍTIMO FORA DE ESPECIFICAÇÃO"),
                new("420202001","ÓLEO DIESEL NÁUTICO ESPECIAL - ENXOFRE 200 PPM"),
                new("420301001","ÓLEO DIESEL PADRÃO"),
                new("610601001","ÓLEOS BÁSICOS - GRUPO II"),
                new("610701001","ÓLEOS BÁSICOS - GRUPO III"),
                new("510301002","ÓLEOS COMBUSTÍVEIS PARA EXPORTAÇÃO"),
                new("620601001","ÓLEOS EXTENSORES E PLASTIFICANTES"),
                new("660101001","ÓLEOS LUB. PARAF E GRAXAS INTERMEDIÁRIOS"),
                new("620401001","ÓLEOS LUBRIFICANTES FERROVIÁRIOS"),
                new("620301001","ÓLEOS LUBRIFICANTES MARÍTIMOS"),
                new("620201001","ÓLEOS LUBRIFICANTES PARA AVIAÇÃO"),
                new("630101001","ÓLEOS LUBRIFICANTES USADOS OU CONTAMINADOS"),
                new("320301001","OUTRAS GASOLINAS"),
                new("320103002","OUTRAS GASOLINAS AUTOMOTIVAS"),
                new("650101002","OUTRAS GRAXAS"),
                new("640401001","OUTRAS PARAFINAS"),
                new("810201002","OUTROS ALCOÓIS"),
                new("340101003","OUTROS DERIVADOS LEVES"),
                new("560101003","OUTROS DERIVADOS PESADOS"),
                new("210302001","OUTROS GASES"),
                new("210204002","OUTROS GASES LIQUEFEITOS"),
                new("610201004","OUTROS NAFTÊNICOS"),
                new("510301001","OUTROS ÓLEOS COMBUSTÍVEIS"),
                new("420301002","OUTROS ÓLEOS DIESEL"),
                new("620601004","OUTROS ÓLEOS LUBRIFICANTES ACABADOS"),
                new("620505001","OUTROS ÓLEOS LUBRIFICANTES AUTOMOTIVOS"),
                new("610501001","OUTROS ÓLEOS LUBRIFICANTES BÁSICOS"),
                new("620101008","OUTROS ÓLEOS LUBRIFICANTES INDUSTRIAIS"),
                new("610101010","OUTROS PARAFÍNICOS"),
                new("610302001","OUTROS SINTÉTICOS"),
                new("610301001","POLIALFAOLEFINA"),
                new("620101003","PROCESSO"),
                new("210201001","PROPANO"),
                new("210201002","PROPANO ESPECIAL"),
                new("210201003","PROPENO"),
                new("620601002","PULVERIZAÇÃO AGRÍCOLA"),
                new("550101001","RESÍDUO AROMÁTICO (RARO)"),
                new("550101005","RESÍDUO ASFÁLTICO(RASF)"),
                new("550101002","RESÍDUO ATMOSFÉRICO (RAT)"),
                new("550101003","RESÍDUO DE VÁCUO"),
                new("550101004","RESÍDUO DE VÁCUO DE ALTO TEOR DE ENXOGRE"),
                new("610101001","SPINDLE"),
                new("610401001","SPINDLE RR"),
                new("620101006","TÊXTIL / AMACIANTE DE FIBRAS"),
                new("620504001","TRANSMISSÃO AUTOMÁTICA"),
                new("620503001","TRANSMISSÕES E SISTEMAS HIDRÁULICOS"),
                new("610101007","TURBINA LEVE"),
                new("610101008","TURBINA PESADO"),
                new("640301001","VASELINA")
            };
    }
}
