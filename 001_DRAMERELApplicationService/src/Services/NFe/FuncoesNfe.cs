/*
 * Static helpers for NFe data: mapping a state abbreviation to its numeric code, building an
 * access key with its check digit, validating a key, and choosing a CFOP from a nature of
 * operation. RetornaChaveAcesso reads the issuer's state and document from LoginCache,
 * concatenates fixed-width fields and appends the digit from DigitoChaveAcesso, which relies on
 * modulo_11; ValidarChaveAcesso recomputes that same digit over the first 43 digits. RetornaCfop
 * only reads its arguments and the CFOP fields of the FiscalNaturezaViewModel.
 */
using Include.Core.Helper;
using System;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;

namespace DRAMEREL.ApplicationService.Services.NFe
{
    public static class FuncoesNfe
    {
        #region Código UF

        /// <summary>
        /// Retorna o código da UF
        /// </summary>
        /// <param name="uf"></param>
        /// <returns></returns>
        public static int CodigoUf(string uf)
        {
            // Matching is exact and case-sensitive over 27 abbreviations; "sp", an unlisted text
            // or null falls to the default and gives 99.
            switch (uf)
            {
                case "AC":
                    return 12;
                case "AL":
                    return 27;
                case "AM":
                    return 13;
                case "AP":
                    return 16;
                case "BA":
                    return 29;
                case "CE":
                    return 23;
                case "DF":
                    return 53;
                case "ES":
                    return 32;
                case "GO":
                    return 52;
                case "MA":
                    return 21;
                case "MT":
                    return 51;
                case "MS":
                    return 50;
                case "MG":
                    return 31;
                case "PA":
                    return 15;
                case "PB":
                    return 25;
                case "PR":
                    return 41;
                case "PI":
                    return 22;
                case "PE":
                    return 26;
                case "RJ":
                    return 33;
                case "RN":
                    return 24;
                case "RS":
                    return 43;
                case "RO":
                    return 11;
                case "RR":
                    return 14;
                case "SC":
                    return 42;
                case "SP":
                    return 35;
                case "SE":
                    return 28;
                case "TO":
                    return 17;
                default:
                    return 99;
            }
        }

        #endregion

        #region Calculos da Chave de Acesso

        /// <summary>
        /// Retorna a chave de acesso da NFe de acordo com os parametros informados.
        /// </summary>
        public static string RetornaChaveAcesso(DateTime DataEmissao, string Modelo, int NumeroNota, int Serie, int CodigoFiscal, EFiscalTipoEmissao TipoEmissao)
        {
            // Fields in order: state code (2), year and month of issue (4), the company document
            // through Strings.RetornaNumeros, model, series (3), number (9), emission type, code
            // (8). Series 1 gives "001", number 123 gives "000000123", code 5 gives "00000005"; a
            // value wider than its format is written in full and lengthens the key. Substring(0,
            // 2) throws if the company's UF has fewer than two characters.
            string chaveAcesso = CodigoUf(LoginCache.Empresa.Pessoa.Cidade.UF.Substring(0, 2)).ToString("00") + DataEmissao.ToString("yyMM") + Strings.RetornaNumeros(LoginCache.Empresa.Pessoa.CpfCnpj.Documento) + Modelo + Serie.ToString("000") + NumeroNota.ToString("000000000") + ((int)TipoEmissao).ToString() + CodigoFiscal.ToString("00000000");
            // The check digit is computed over the assembled key and appended as its last
            // character.
            return chaveAcesso + DigitoChaveAcesso(chaveAcesso);
        }

        /// <summary>
        /// Retorna o CFOP com base no modelo da nota e parametros informados.
        /// </summary>
        public static string RetornaCfop(EFiscalTributo tributo, FiscalNaturezaViewModel naturezaOperacao, EFiscalDestinoOperacao destinoOperacao, EFiscalTipoPessoa tipoPessoa, string modelo, bool temCupom, string codigoAnp)
        {
            // For taxes other than SubstituicaoTributaria and Servicos, models "65" and "59"
            // return "5102" before the nature is examined, so a null nature still yields "5102"
            // there.
            switch (tributo)
            {
                case EFiscalTributo.SubstituicaoTributaria:
                case EFiscalTributo.Servicos:
                    break;
                default:
                    if (modelo == "65" || modelo == "59") //Se for uma NFCe ou um Cupom Fiscal
                        return "5102";
                    break;
            }

            // Every later branch reads the nature, so a missing nature returns an empty string.
            if (naturezaOperacao == null) return "";

            // The coupon rule is checked before the fuel code and the tax type, so it wins
            // whenever there is a coupon and the nature is a normal entry operation.
            if (temCupom && naturezaOperacao.Finalidade == EFiscalFinalidade.Normal && naturezaOperacao.Operacao == EFiscalTipoOperacao.Entrada)
            {
                // In each pair below, MesmoEstado selects the DE field and any other destination
                // selects the FE field.
                if (destinoOperacao == EFiscalDestinoOperacao.MesmoEstado)
                    return naturezaOperacao.CfopEcfDE;

                return naturezaOperacao.CfopEcfFE;
            }
            else if (!string.IsNullOrEmpty(codigoAnp))
            {
                if (destinoOperacao == EFiscalDestinoOperacao.MesmoEstado)
                    return naturezaOperacao.CfopCombustivelDE;

                return naturezaOperacao.CfopCombustivelFE;
            }

            if (tributo == EFiscalTributo.Tributado)
            {
                // Individuals and rural buyers share the same pair of fields.
                if (tipoPessoa == EFiscalTipoPessoa.PessoaFisica || tipoPessoa == EFiscalTipoPessoa.Rural)
                {
                    if (destinoOperacao == EFiscalDestinoOperacao.MesmoEstado)
                        return naturezaOperacao.CfopTribPFDE;

                    return naturezaOperacao.CfopTribPFFE;
                }
                else if (tipoPessoa == EFiscalTipoPessoa.PessoaJuridicaContribuinte)
                {
                    if (destinoOperacao == EFiscalDestinoOperacao.MesmoEstado)
                        return naturezaOperacao.CfopTribPFDE;

                    return naturezaOperacao.CfopTribPJFEComInsc;
                }
            }
            else if (tributo == EFiscalTributo.SubstituicaoTributaria)
            {
                if (destinoOperacao == EFiscalDestinoOperacao.MesmoEstado)
                    return naturezaOperacao.CfopStDE;

                return naturezaOperacao.CfopStFE;
            }
            else if (tributo == EFiscalTributo.Isento)
            {
                if (destinoOperacao == EFiscalDestinoOperacao.MesmoEstado)
                    return naturezaOperacao.CfopIsentoDE;

                return naturezaOperacao.CfopIsentoFE;
            }
            else if (tributo == EFiscalTributo.NaoTributado)
            {
                if (destinoOperacao == EFiscalDestinoOperacao.MesmoEstado)
                    return naturezaOperacao.CfopNaoTributadoDE;

                return naturezaOperacao.CfopNaoTributadoFE;
            }
            else if (tributo == EFiscalTributo.Simples)
            {
                if (destinoOperacao == EFiscalDestinoOperacao.MesmoEstado)
                    return naturezaOperacao.CfopTribPFDE;

                return naturezaOperacao.CfopTribPFFE;
            }
            else if (tributo == EFiscalTributo.Diferido)
            {
                if (destinoOperacao == EFiscalDestinoOperacao.MesmoEstado)
                    return naturezaOperacao.CfopDiferimentoDE;

                return naturezaOperacao.CfopDiferimentoFE;
            }
            else if (tributo == EFiscalTributo.Servicos)
            {
                if (destinoOperacao == EFiscalDestinoOperacao.MesmoEstado)
                    return naturezaOperacao.CfopServicoDE;
                else
                    return naturezaOperacao.CfopServicoFE;
            }

            // Reached when the tax type matches no branch, or under Tributado for a person type
            // other than the three handled above.
            return "";
        }

        /// <summary>
        /// Retorna o digito da chave de acesso
        /// </summary>
        /// <param name="Codigo"></param>
        /// <returns></returns>
        public static string DigitoChaveAcesso(string Codigo)
        {
            //Base 9
            int td = modulo_11(Codigo, 9);

            // Turns the remainder into a digit: remainder 5 gives 6, while remainders 0 and 1 give
            // 11 and 10, which the check below turns into 0.
            td = 11 - td;

            if (td > 9)
                td = 0;

            return td.ToString();
        }

        /// <summary>
        /// Retorna o resto da divisão por 11 da soma ponderada dos dígitos informados.
        /// </summary>
        /// <param name="num"></param>
        /// <param name="numeroBase"></param>
        /// <returns></returns>
        private static int modulo_11(string num, int numeroBase = 9)
        {
            // numero inicial de multiplicacao
            int pesoMulti = 2;
            // guarda a somatoria dos digitos informados
            int total = 0;

            // Weights run 2 through numeroBase from the rightmost digit and then restart at 2; for
            // "123": 3×2 + 2×3 + 1×4 = 16, and 16 % 11 = 5.
            int numTemp = 0;

            // multiplica a partir da ultima posicao as propriedade da nf
            for (int i = num.Length - 1; i >= 0; i--)
            {
                // int.Parse throws if the text holds any character other than a digit.
                numTemp = int.Parse(num.Substring(i, 1)) * pesoMulti;
                // valor total 
                total = total + numTemp;
                // Setting 1 here and incrementing below makes the next weight 2.
                if (pesoMulti == numeroBase)
                {
                    // reinicia a contagem de pesos
                    pesoMulti = 1;
                }
                // incrementar o peso
                pesoMulti++;
            }

            // retornar o numero para devida validacao
            return (total % 11);
        }

        public static bool ValidarChaveAcesso(string chave)
        {
            // The key passes through Strings.RetornaNumeros before the length check.
            chave = Strings.RetornaNumeros(chave);

            // Any result other than 44 characters is rejected without computing a digit.
            if (chave.Length != 44)
                return false;

            // The 44th character must equal the digit recomputed from the first 43.
            return chave.Substring(43) == DigitoChaveAcesso(chave.Substring(0, 43));
        }
        #endregion
    }
}
