/*
 * Lists the PIS/COFINS input CSTs, each value equal to the two-digit code at the start of its
 * Description. Every member has the same name and number in EFiscalCstPisCofinsGeral, so casting
 * one through int into the other keeps the meaning.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// PIS/COFINS CST for purchases, numbered as the official input codes (50 to 99). Codes read as
    /// text are cast straight into it and written back with two digits.
    /// </summary>
    public enum EFiscalCstPisCofinsEntrada
    {
        /// <summary>
        /// Credit codes run 50 to 56 with no gaps, and 57 to 59 have no member. ToString gives the
        /// member name; the Description text is reached through the DescriptionAttribute of
        /// System.ComponentModel.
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
        [Description("56 - OPERAÇÃO COM DIREITO A CRÉDITO - VINCULADA A RECEITAS TRIBUTADAS E NÃO-TRIBUTADAS NO MERCADO INTERNO, E DE EXPORTAÇÃO")]
        CreditoReceitasTributadasNaoTributadasMercadoInternoExportacao = 56,
        /// <summary>
        /// Presumed-credit codes run 60 to 67. A number between two ranges, such as 58, still casts
        /// into the enum but matches no member, since C# casts do not check membership, and
        /// Enum.IsDefined returns false for it.
        /// </summary>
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
        /// Ends the presumed-credit block; 68 and 69 have no member.
        /// </summary>
        [Description("67 - CRÉDITO PRESUMIDO - OUTRAS OPERAÇÕES")]
        CreditoPresumidoOutrasOperacoes = 67,
        /// <summary>
        /// Acquisition codes run 70 to 75 with no gaps.
        /// </summary>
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
        [Description("75 - OPERAÇÃO DE AQUISIÇÃO POR SUBSTITUIÇÃO TRIBUTÁRIA")]
        AquisicaoSubstituicaoTributaria = 75,
        /// <summary>
        /// 98 and 99 close the list; 76 to 97 have no member.
        /// </summary>
        [Description("98 - OUTRAS OPERAÇÕES DE ENTRADA")]
        OutrasOperacoesEntrada = 98,
        /// <summary>
        /// Every value here has two digits, so writing the number as text already matches its
        /// Description code without padding.
        /// </summary>
        [Description("99 - OUTRAS OPERAÇÕES")]
        OutrasOperacoes = 99
    }
}
