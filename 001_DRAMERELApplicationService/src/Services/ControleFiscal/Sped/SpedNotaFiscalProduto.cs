/*
 * Models one fiscal-document item for SPED bookkeeping. It keeps raw values in backing fields and
 * decides on each read what to report. Getters zero out or replace values by three tests: a CFOP
 * ending in 929 (for the ICMS rate, also 656 or 405), the SimplesNacional flag, and the ICMS CST.
 * The constructor assigns every field, then derives Total, ValorReducaoIcms and possibly a new
 * CST. It toggles SimplesNacional so the CST setter and the getters see the flag each step needs.
 * Cfop must be assigned before any getter that tests it is read.
 */
using System;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Services.ControleFiscal.Sped.Enums;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedNotaFiscalProduto
    {
        /// <summary>
        /// Set only in the constructor: quantity times price minus the reported ICMS base when a
        /// reduction is flagged, otherwise zero.
        /// </summary>
        public decimal ValorReducaoIcms { get; set; }
        public bool SimplesNacional { get; set; }

        #region "Campo Auxiliar para escrituração"
        public string Cfop { get; set; }
        /// <summary>
        /// Empty for a CFOP ending in 929; otherwise the stored nature code is returned unchanged.
        /// </summary>
        public string NaturezaReceitaPisCofins
        {
            get
            {
                if (Cfop.EndsWith("929"))
                    return "";
                else
                    return _pisCofinsNaturezaReceita;
            }
            set
            {
                _pisCofinsNaturezaReceita = value;
            }
        }
        public ESpedApuracaoIpi ApuracaoIpi { get; set; }
        public ESpedBoolean MovimentacaoFisica { get; set; }

        private decimal _basePisCofins;
        public decimal BasePisCofins
        {
            get
            {
                if (Cfop.EndsWith("929"))
                    return 0;
                else
                    return _basePisCofins;
            }
            set
            {
                _basePisCofins = value;
            }
        }

        private decimal _aliquotaCofins;
        public decimal AliquotaCofins
        {
            get
            {
                if (Cfop.EndsWith("929"))
                    return 0;
                else
                    return _aliquotaCofins;
            }
            set
            {
                _aliquotaCofins = value;
            }
        }
        public decimal AliquotaCofinsReais { get; set; }

        private decimal _aliquotaPis;
        public decimal AliquotaPis
        {
            get
            {
                if (Cfop.EndsWith("929"))
                    return 0;
                else
                    return _aliquotaPis;
            }
            set
            {
                _aliquotaPis = value;
            }
        }
        public decimal AliquotaPisReais { get; set; }
        /// <summary>
        /// Computed on each read from the reported base and rate, so a CFOP ending in 929 gives
        /// zero through both. For example, base 1000 at 7.6 gives 76.00 after
        /// FuncoesSped.ArredondaEAuditor.
        /// </summary>
        public decimal ValorCofins
        {
            get
            {
                return FuncoesSped.ArredondaEAuditor(BasePisCofins * AliquotaCofins / 100);
            }
        }
        /// <summary>
        /// Same calculation as ValorCofins with the PIS rate; base 1000 at 1.65 gives 16.50.
        /// </summary>
        public decimal ValorPis
        {
            get
            {
                return FuncoesSped.ArredondaEAuditor(BasePisCofins * AliquotaPis / 100);
            }
        }
        public string ContaAnalitica { get; set; }

        public decimal QuantidadeBasePis { get; set; }
        public decimal QuantidadeBaseCofins { get; set; }

        #endregion
        #region "IPI"
        /// <summary>
        /// Assigned once in the constructor as quantity times price, for every model.
        /// </summary>
        public decimal Total { get; private set; }

        private decimal _baseIpi;
        /// <summary>
        /// The three IPI getters report zero under Simples Nacional; the raw values stay reachable
        /// through xValorIpi and Outros.
        /// </summary>
        public decimal BaseIpi
        {
            get
            {
                if (this.SimplesNacional)
                    return 0M;
                else
                    return this._baseIpi;
            }
            set
            {
                this._baseIpi = value;
            }
        }

        private decimal _valorIpi;
        public decimal ValorIpi
        {
            get
            {
                if (this.SimplesNacional)
                    return 0M;
                else
                    return this._valorIpi;
            }
            set
            {
                this._valorIpi = value;
            }
        }

        private decimal _aliquotaIpi;
        public decimal AliquotaIpi
        {
            get
            {
                if (this.SimplesNacional)
                    return 0M;
                else
                    return this._aliquotaIpi;
            }
            set
            {
                this._aliquotaIpi = value;
            }
        }

        #endregion
        #region "ICMS ST"

        private decimal _valorIcmsSt;
        /// <summary>
        /// Zero under Simples Nacional or for a CFOP ending in 929. BaseIcms, ValorIcms,
        /// AliquotaIcmsSt and ValorContabil read this getter rather than the field, so under
        /// Simples Nacional a stored ST value never zeroes out ICMS.
        /// </summary>
        public decimal ValorIcmsSt
        {
            get
            {
                if (this.SimplesNacional || Cfop.EndsWith("929"))
                    return 0M;
                else
                    return this._valorIcmsSt;
            }
            set
            {
                this._valorIcmsSt = value;
            }
        }

        public decimal ValorReducaoIcmsSt { get; set; }

        private decimal _aliquotaIcmsSt;
        /// <summary>
        /// Follows the reported ST value, so it is zero whenever ValorIcmsSt reads zero, even if a
        /// rate was assigned.
        /// </summary>
        public decimal AliquotaIcmsSt
        {
            get
            {
                if (ValorIcmsSt == 0M || Cfop.EndsWith("929"))
                    return 0M;
                else
                    return this._aliquotaIcmsSt;
            }
            set
            {
                this._aliquotaIcmsSt = value;
            }
        }

        private decimal _baseIcmsSt;
        public decimal BaseIcmsSt
        {
            get
            {
                if (this.SimplesNacional || Cfop.EndsWith("929"))
                    return 0M;
                else
                    return this._baseIcmsSt;
            }
            set
            {
                this._baseIcmsSt = value;
            }
        }
        #endregion
        #region "ICMS"

        private decimal _aliquotaIcms;
        /// <summary>
        /// A CFOP ending in 929, 656 or 405 reports a zero rate, which also makes ValorIcms zero.
        /// </summary>
        public decimal AliquotaIcms
        {
            get
            {
                if (Cfop.EndsWith("929") || Cfop.EndsWith("656") || Cfop.EndsWith("405"))
                    return 0;
                else
                    return this._aliquotaIcms;
            }
            set
            {
                this._aliquotaIcms = value;
            }
        }

        private decimal _valorIcms;
        /// <summary>
        /// Computed on each read as BaseIcms times AliquotaIcms over 100, rounded by
        /// FuncoesSped.ArredondaEAuditor; base 200 at 18 gives 36.00. It is zero for a CFOP ending
        /// in 929, any positive reported ST value, or a CST ending in 60.
        /// </summary>
        public decimal ValorIcms
        {
            get
            {
                if (Cfop.EndsWith("929") || ValorIcmsSt > 0 || this.CstIcms.EndsWith("60"))
                    return 0M;
                else
                    return FuncoesSped.ArredondaEAuditor(this.BaseIcms * this.AliquotaIcms / 100);
            }
            set
            {
                this._valorIcms = value;
            }
        }

        private decimal _baseIcms;
        /// <summary>
        /// Zero under the same three tests as ValorIcms. Otherwise the base is capped at quantity
        /// times price: quantity 2, price 10 and a stored base of 25 report 20.
        /// </summary>
        public decimal BaseIcms
        {
            get
            {
                if (Cfop.EndsWith("929") || ValorIcmsSt > 0 || this.CstIcms.EndsWith("60"))
                    return 0M;
                else if (this._baseIcms > this.Quantidade * this.Preco)
                    return this.Quantidade * this.Preco;
                else
                    return this._baseIcms;
            }
            set
            {
                this._baseIcms = value;
            }
        }
        #endregion
        public decimal Preco { get; set; }
        private decimal _outros;
        /// <summary>
        /// Under Simples Nacional, other charges take in the raw IPI and ST values that their own
        /// getters hide; outros 5, IPI 3 and ST 2 report 10.
        /// </summary>
        public decimal Outros
        {
            get
            {
                if (SimplesNacional)
                    return _outros + _valorIpi + _valorIcmsSt;

                return _outros;
            }
            set
            {
                _outros = value;
            }
        }
        public decimal Frete { get; set; }
        public decimal Desconto { get; set; }
        public decimal Quantidade { get; set; }

        public int Sequencial { get; set; }
        public Guid ProdutoId { get; set; }
        public string Descricao { get; set; }

        private string _unidade = "UN";
        /// <summary>
        /// Only an empty string falls back to UN; a null assignment is returned as null.
        /// </summary>
        public string Unidade
        {
            get
            {
                if (_unidade == "")
                    return "UN";
                return _unidade;
            }
            set { this._unidade = value; }
        }

        private string _cstIcms = "";
        /// <summary>
        /// Private; read by OrigemMaisCstIcms, ValorContabil, ValorIcms and BaseIcms. The 040 test
        /// compares the stored text, so it matches only a value kept at three characters, which the
        /// setter allows only while SimplesNacional is true. With a positive raw ST value, that 040
        /// reports 500 under Simples Nacional. Otherwise Simples Nacional maps 060, 040 and 000 to
        /// 500, 900 and 102, and any other code passes through.
        /// </summary>
        private string CstIcms
        {
            get
            {
                if (_cstIcms == "040" && _valorIcmsSt > 0)
                    if (SimplesNacional)
                        return "500";
                    else
                        return "060";

                if (SimplesNacional)
                    switch (_cstIcms)
                    {
                        case "060":
                            return "500";
                        case "040":
                            return "900";
                        case "000":
                            return "102";
                    }

                return this._cstIcms;
            }
            // Outside Simples Nacional only the last two characters are kept, so 040 becomes 40
            // and 060 becomes 60; under Simples Nacional the full code is stored.
            set
            {
                // The setter reads SimplesNacional, which the constructor assigns last, so the
                // constructor sets the flag briefly around each CST it assigns.
                if ((!SimplesNacional) && value.Length > 2)
                    value = value.Substring(value.Length - 2);

                this._cstIcms = value;
            }
        }
        /// <summary>
        /// The origin's enum number followed by the reported CST. Origin 0 with CST 00 gives 000,
        /// and origin 0 with a stored 000 under Simples Nacional gives 0102.
        /// </summary>
        public string OrigemMaisCstIcms
        {
            get { return ((int)OrigemMercadoria).ToString() + CstIcms; }
        }

        public EOrigemMercadoria OrigemMercadoria { get; private set; }
        public Guid FiscalNaturezaId { get; set; }

        public string CstIpi { get; set; }
        private int _cstPisCofins = 0;
        /// <summary>
        /// A CFOP ending in 929 always reports 49, which also keeps the constructor's CST 5 branch
        /// from running for such items.
        /// </summary>
        public int CstPisCofins
        {
            get
            {
                if (Cfop.EndsWith("929"))
                    return 49;
                else
                    return _cstPisCofins;
            }
            set
            {
                _cstPisCofins = value;

            }
        }
        public string EnquadramentoIpi { get; set; }

        /// <summary>
        /// Raw values, unaffected by the Simples Nacional adjustments in Outros and ValorIpi.
        /// </summary>
        public decimal xOutros
        {
            get { return _outros; }
        }
        public decimal xValorIpi
        {
            get { return _valorIpi; }
        }
        /// <summary>
        /// The sum is rounded to two decimals, and the CST test comes first. A CST ending in 10
        /// adds the reported IPI and ST. Under Simples Nacional the reported IPI and ST are zero
        /// and Outros already holds the raw ST, so subtracting _valorIcmsSt takes it back out. For
        /// example, quantity 2, price 10, discount 1, outros 5, IPI 3 and ST 2 give 20 - 1 + 10 - 2
        /// = 27. In any other case ST is left out.
        /// </summary>
        public decimal ValorContabil
        {
            get
            {
                if (CstIcms.EndsWith("10"))
                    return Math.Round((Quantidade * Preco) - Desconto + Outros + ValorIpi + ValorIcmsSt + Frete, 2);
                else if (SimplesNacional)
                    return Math.Round((Quantidade * Preco) - Desconto + Outros + ValorIpi + Frete - _valorIcmsSt, 2);
                else
                    return Math.Round((Quantidade * Preco) - Desconto + Outros + ValorIpi + Frete, 2);
            }
        }

        private string _pisCofinsNaturezaReceita = "";
        public SpedNotaFiscalProduto(int sequencial, Guid produtoId, string descricaoComplementar, decimal quantidade, string unidade,
         decimal preco, decimal desconto, decimal outros, ESpedBoolean movimentouEstoque, EOrigemMercadoria origemMercadoria, string cstIcms,
         string cfop, Guid codigoNaturezaOperacao, decimal baseIcms, decimal aliquotaIcms, decimal valorIcms, decimal baseIcmsSt,
         decimal aliquotaIcmsSt, decimal valorIcmsSt, ESpedApuracaoIpi apuracaoIpi, string cstIpi, string enquadramentoIpi, decimal baseIpi,
         decimal aliquotaIpi, decimal valorIpi, int cstPisCofins, decimal basePisCofins, decimal aliquotaPis, decimal quantidadeBasePis, decimal aliquotaPisReais, decimal valorPis, decimal aliquotaCofins, decimal quantidadeBaseCofins, decimal aliquotaCofinsReais, decimal valorCofins, string contaAnalitica, decimal frete, bool simplesNacional, bool temReducao, string naturezaReceitaPisCofins, string modelo)
        {
            Sequencial = sequencial;
            ProdutoId = produtoId;
            Descricao = descricaoComplementar;
            Quantidade = quantidade;
            Unidade = unidade;
            Preco = preco;
            Desconto = desconto;
            Outros = outros;
            MovimentacaoFisica = movimentouEstoque;
            OrigemMercadoria = origemMercadoria;
            // The caller's flag is in force only while the CST is stored. The flag then stays
            // false until the end, so the ICMS and ST getters used below see raw values.
            SimplesNacional = simplesNacional;
            CstIcms = cstIcms;
            SimplesNacional = false;
            // Every CFOP test below reads this value, so it is assigned before any getter that
            // uses it.
            Cfop = Strings.RetornaNumeros(cfop);
            FiscalNaturezaId = codigoNaturezaOperacao;
            BaseIcms = baseIcms;
            AliquotaIcms = aliquotaIcms;
            ValorIcms = valorIcms;
            BaseIcmsSt = baseIcmsSt;
            AliquotaIcmsSt = aliquotaIcmsSt;
            ValorIcmsSt = valorIcmsSt;
            ApuracaoIpi = apuracaoIpi;
            CstIpi = cstIpi;
            EnquadramentoIpi = enquadramentoIpi;
            BaseIpi = baseIpi;
            AliquotaIpi = aliquotaIpi;
            ValorIpi = valorIpi;
            CstPisCofins = cstPisCofins;
            BasePisCofins = basePisCofins;
            AliquotaPis = aliquotaPis;
            QuantidadeBasePis = quantidadeBasePis;
            AliquotaPisReais = aliquotaPisReais;
            AliquotaCofins = aliquotaCofins;
            QuantidadeBaseCofins = quantidadeBaseCofins;
            AliquotaCofinsReais = aliquotaCofinsReais;
            ContaAnalitica = contaAnalitica;
            Frete = frete;

            // Reads the getter, so a CFOP ending in 929 reports 49 and skips this branch. For CST
            // 5 the rates come from the logged-in company in LoginCache, overriding the arguments.
            // The base is zeroed, so ValorPis and ValorCofins read zero.
            if (CstPisCofins == 5)
            {
                AliquotaPis = LoginCache.Empresa.AliquotaPis;
                AliquotaCofins = LoginCache.Empresa.AliquotaCofins;
                BasePisCofins = 0;
            }

            // Both branches start Total as quantity times price.
            if (modelo != "59")
                Total = Quantidade * Preco;
            else
            {
                Total = Quantidade * Preco;
                var aumentou = false;
                var diminuiu = false;
                // For model 59, the quantity is nudged in 0.0001 steps until Total and quantity
                // times price agree after truncation to cents. The aumentou/diminuiu flags stop the loop once
                // it changes direction, so it cannot oscillate forever.
                while (System.Math.Truncate(Total * 100) / 100 != System.Math.Truncate(Quantidade * Preco * 100) / 100)
                    if (Total > System.Math.Truncate(Quantidade * Preco * 100) / 100)
                    {
                        Quantidade += 0.0001M;
                        aumentou = true;
                        if (diminuiu)
                            break;
                    }
                    else
                    {
                        Quantidade -= 0.0001M;
                        diminuiu = true;
                        if (aumentou)
                            break;
                    }
            }
            // BaseIcms here is the getter's value: capped at quantity times price, and zero for
            // CST 60, CFOP 929 or positive ST. SimplesNacional is still false, so the raw ST
            // counts. Quantity 2, price 10 and base 15 give a reduction of 5; base 20 gives 0 and
            // resets the CST.
            if (temReducao)
            {
                ValorReducaoIcms = (Quantidade * Preco) - BaseIcms;
                if (ValorReducaoIcms == 0)
                {
                    SimplesNacional = simplesNacional;
                    // The caller's flag is restored only around this assignment, so outside
                    // Simples Nacional 000 and 010 are stored as 00 and 10. The choice tests the
                    // constructor argument valorIcmsSt, not the property.
                    if (valorIcmsSt == 0)
                        CstIcms = "000";
                    else
                        CstIcms = "010";
                    SimplesNacional = false;
                }
            }
            else
                ValorReducaoIcms = 0;
            // From here on, the caller's flag drives every Simples Nacional getter.
            SimplesNacional = simplesNacional;
            // Stored as given; the getter hides it for a CFOP ending in 929.
            NaturezaReceitaPisCofins = naturezaReceitaPisCofins;
        }
    }
}
