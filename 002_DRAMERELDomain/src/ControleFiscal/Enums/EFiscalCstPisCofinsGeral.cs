/*
 * Lists every PIS/COFINS CST: output codes 01 to 09 and 49 come first, then input codes 50 to 99
 * that match EFiscalCstPisCofinsEntrada member for member, so a value from 50 to 99 converts
 * between the two by number.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// PIS/COFINS CST of a document item, input or output, numbered as the official codes. The
    /// stored text code is cast straight into it and the number is written back into the XML and
    /// SPED. Aliquota0 (04) and AliquotaZero (06) are the two zero-rate output codes.
    /// </summary>
    public enum EFiscalCstPisCofinsGeral
    {
        /// <summary>
        /// Values 1 to 9 are single digits as numbers, so matching the two-digit code in their
        /// Description needs padding: 4.ToString("00") gives "04", while 4.ToString() gives "4".
        /// </summary>
        [Description("01 - OPERAÇÃO TRIBUTÁVEL COM ALÍQUOTA BÁSICA")]
        Tributado_Integralmente = 1,
        [Description("02 - OPERAÇÃO TRIBUTÁVEL COM ALÍQUOTA DIFERENCIADA")]
        TributadoAliquotaDiferenciada = 2,
        [Description("03 - OPERAÇÃO TRIBUTÁVEL COM ALÍQUOTA POR UNIDADE DE MEDIDA DE PRODUTO")]
        TributadoAliquotaUnidadeMedida = 3,
        /// <summary>
        /// Description 04 names single-phase resale at zero rate, and 06 below names the plain zero
        /// rate; both are output codes.
        /// </summary>
        [Description("04 - OPERAÇÃO TRIBUTÁVEL MONOFÁSICA - REVENDA A ALÍQUOTA ZERO")]
        Aliquota0 = 4,
        [Description("05 - OPERAÇÃO TRIBUTÁVEL POR SUBSTITUIÇÃO TRIBUTÁRIA")]
        SubstituicaoTributaria = 5,
        [Description("06 - OPERAÇÃO TRIBUTÁVEL A ALÍQUOTA ZERO")]
        AliquotaZero = 6,
        [Description("07 - OPERAÇÃO ISENTA DA CONTRIBUIÇÃO")]
        Isento = 7,
        [Description("08 - OPERAÇÃO SEM INCIDÊNCIA DA CONTRIBUIÇÃO")]
        SemIncidencia = 8,
        /// <summary>
        /// Output codes stop at 09, and 10 to 48 have no member. A stored code in that range casts
        /// to an undefined value that Enum.IsDefined rejects.
        /// </summary>
        [Description("09 - OPERAÇÃO COM SUSPENSÃO DA CONTRIBUIÇÃO")]
        Suspensao = 9,
        /// <summary>
        /// 49 is the catch-all output code, the only one after 09 and before the input block.
        /// </summary>
        [Description("49 - OUTRAS OPERAÇÕES DE SAÍDA")]
        Outras_Operacoes_Saida = 49,
        /// <summary>
        /// From here on each name and number repeats EFiscalCstPisCofinsEntrada, so a change to one
        /// list needs the same change in the other for casts between them to keep their meaning.
        /// </summary>
        [Description("50 - OPERAÇÃO COM DIREITO A CRÉDITO - VINCULADA EXCLUSIVAMENTE A RECEITA TRIBUTADA NO MERCADO INTERNO")]
        CreditoReceitaTributadaMercadoInterno = 50,
        [Description("51 - OPERAÇÃO COM DIREITO A CRÉDITO - VINCULADA EXCLUSIVAMENTE A RECEITA NÃO TRIBUTADA NO MERCADO INTERNO")]
        CreditoReceitaNaoTributadaMercadoInterno = 51,
        [Description("52 - OPERAÇÃO COM DIREITO A CRÉDITO - VINCULADA EXCLUSIVAMENTE A RECEITA DE EXPORTAÇÃO")]
        CreditoReceitaExportacao = 52,
        [Description("53 - OPERAÇÃO COM DIREITO A CRÉDITO - VINCULADA A RECEITAS TRIBUTADAS E NÃO-TRIBUTADAS NO MERCADO INTERNO")]
        CreditoReceitasTributadasNaoTributadasMercadoInterno = 53,
        [Description("54 - OPERAÇÃO COM DIREITO A CRÉDITO - VINCULADA A RECEITAS TRIBUTADAS NO MERCADO INTERNO E DE EXPORTAÇÃO")]
        CreditoReceitasTributadasMercadoInternoExportacao = 54,
        [Description("55 - OPERAÇÃO COM DIREITO A CRÉDITO - VINCULADA A RECEITAS NÃO-TRIBUTADAS NO MERCADO INTERNO E DE EXPORTAÇÃO")]
        CreditoReceitasNaoTributadasMercadoInternoExportacao = 55,
        /// <summary>
        /// 56 ends the credit block; 57 to 59 have no member.
        /// </summary>
        [Description("56 - OPERAÇÃO COM DIREITO A CRÉDITO - VINCULADA A RECEITAS TRIBUTADAS E NÃO-TRIBUTADAS NO MERCADO INTERNO, E DE EXPORTAÇÃO")]
        CreditoReceitasTributadasNaoTributadasMercadoInternoExportacao = 56,
        [Description("60 - CRÉDITO PRESUMIDO - OPERAÇÃO DE AQUISIÇÃO VINCULADA EXCLUSIVAMENTE A RECEITA TRIBUTADA NO MERCADO INTERNO")]
        CreditoPresumidoReceitaTributadaMercadoInterno = 60,
        [Description("61 - CRÉDITO PRESUMIDO - OPERAÇÃO DE AQUISIÇÃO VINCULADA EXCLUSIVAMENTE A RECEITA NÃO-TRIBUTADA NO MERCADO INTERNO")]
        CreditoPresumidoReceitaNaoTributadaMercadoInterno = 61,
        [Description("62 - CRÉDITO PRESUMIDO - OPERAÇÃO DE AQUISIÇÃO VINCULADA EXCLUSIVAMENTE A RECEITA DE EXPORTAÇÃO")]
        CreditoPresumidoReceitaExportacao = 62,
        [Description("63 - CRÉDITO PRESUMIDO - OPERAÇÃO DE AQUISIÇÃO VINCULADA A RECEITAS TRIBUTADAS E NÃO-TRIBUTADAS NO MERCADO INTERNO")]
        CreditoPresumidoReceitasTributadasNaoTributadasMercadoInterno = 63,
        [Description("64 - CRÉDITO PRESUMIDO - OPERAÇÃO DE AQUISIÇÃO VINCULADA A RECEITAS TRIBUTADAS NO MERCADO INTERNO E DE EXPORTAÇÃO")]
        CreditoPresumidoReceitasTributadasMercadoInternoExportacao = 64,
        [Description("65 - CRÉDITO PRESUMIDO - OPERAÇÃO DE AQUISIÇÃO VINCULADA A RECEITAS NÃO-TRIBUTADAS NO MERCADO INTERNO E DE EXPORTAÇÃO")]
        CreditoPresumidoReceitasNaoTributadasMercadoInternoExportacao = 65,
        [Description("66 - CRÉDITO PRESUMIDO - OPERAÇÃO DE AQUISIÇÃO VINCULADA A RECEITAS TRIBUTADAS E NÃO-TRIBUTADAS NO MERCADO INTERNO, E DE EXPORTAÇÃO")]
        CreditoPresumidoReceitasTributadasNaoTributadasMercadoInternoExportacao = 66,
        /// <summary>
        /// 67 ends the presumed-credit block begun at 60; 68 and 69 have no member.
        /// </summary>
        [Description("67 - CRÉDITO PRESUMIDO - OUTRAS OPERAÇÕES")]
        CreditoPresumidoOutrasOperacoes = 67,
        [Description("70 - OPERAÇÃO DE AQUISIÇÃO SEM DIREITO A CRÉDITO")]
        AquisicaoSemDireitoCredito = 70,
        [Description("71 - OPERAÇÃO DE AQUISIÇÃO COM ISENÇÃO")]
        AquisicaoIsencao = 71,
        [Description("72 - OPERAÇÃO DE AQUISIÇÃO COM SUSPENSÃO")]
        AquisicaoSuspensao = 72,
        [Description("73 - OPERAÇÃO DE AQUISIÇÃO A ALÍQUOTA ZERO")]
        AquisicaoAliquotaZero = 73,
        [Description("74 - OPERAÇÃO DE AQUISIÇÃO SEM INCIDÊNCIA DA CONTRIBUIÇÃO")]
        AquisicaoSemIncidencia = 74,
        /// <summary>
        /// 75 ends the acquisition block begun at 70; 76 to 97 have no member.
        /// </summary>
        [Description("75 - OPERAÇÃO DE AQUISIÇÃO POR SUBSTITUIÇÃO TRIBUTÁRIA")]
        AquisicaoSubstituicaoTributaria = 75,
        [Description("98 - OUTRAS OPERAÇÕES DE ENTRADA")]
        OutrasOperacoesEntrada = 98,
        /// <summary>
        /// 99 is the largest value. As in the input list, every code from 10 upward already has two
        /// digits, so only 1 to 9 need padding.
        /// </summary>
        [Description("99 - OUTRAS OPERAÇÕES")]
        OutrasOperacoes = 99
    }
}
