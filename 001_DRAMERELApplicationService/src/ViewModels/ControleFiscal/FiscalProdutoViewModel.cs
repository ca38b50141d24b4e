/*
 * Holds one product line of a fiscal document and works out its tax figures (ICMS, ICMS-ST, IPI,
 * PIS/COFINS, FCP, the interstate share, IBS/CBS) on demand. Several getters return an explicitly
 * set value first and otherwise compute one from the line's amounts and from context the owner
 * supplies. The owner supplies that context through the Solicitar* events, whose handlers
 * overwrite a default passed by ref. With no handler the defaults are model "55", Normal regime,
 * null natureza, no cupom, same state and pessoa física. Nothing is cached, so each read re-raises
 * the events and recomputes the chain TotalIpi → BaseIcmsIss/BaseIcmsSt → TotalIcmsIss/TotalIcmsSt
 * → TotalLiquido → TotalTributos and IBS/CBS. Setters of the input amounts raise Somar so the
 * owner can re-total the document.
 */
using System;
using Include.Core.Helper;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.ApplicationService.Services.NFe;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalProdutoViewModel
    {
        /// <summary>
        /// Backing fields for properties whose setters round or raise Somar, or whose getters fall
        /// back to a derived value when the field is zero.
        /// </summary>
        private decimal _quantidade;
        private decimal _preco;
        private decimal _totalBruto;
        private decimal _desconto;
        private decimal _frete;
        private decimal _outros;
        private decimal _baseIcmsIss;
        private decimal _aliquotaIcmsIss;
        private decimal _baseCalculoIpi;
        private decimal _aliquotaIpi;
        private decimal _baseIcmsSt;
        private decimal _aliquotaIcmsSt;
        private decimal _aliquotaFCP;
        private EFiscalTributo _tributo;
        /// <summary>
        /// An empty string means "not set": CstIcms and Cfop then derive their value instead of
        /// returning the field.
        /// </summary>
        private string _cstIcms = "";
        private string _cfop = "";
        private EFiscalCstPisCofinsGeral _cstPisCofins;

        #region Construtores
        /// <summary>
        /// Shorter constructor. It takes no IPI base, PIS/COFINS, II, ST totals, FCP total, lot or
        /// dates, so those stay zero or null, and TotalIpi is 0 until BaseCalculoIpi is set.
        /// </summary>
        public FiscalProdutoViewModel(
            Guid produtoId,
            string codigoBarra,
            string sku,
            string descricao,
            EOrigemMercadoria origemMercadoria, 
            EFiscalTributo tributo,
            string codigoAnp,
            string descricaoAnp,
            string cstIcms, 
            string cfop, 
            string ncm, 
            string cest,
            string unidade, 
            decimal quantidade, 
            decimal preco,
            decimal totalBruto, 
            decimal desconto, 
            decimal frete, 
            decimal outros,
            decimal baseIcmsIss, 
            decimal reducaoIcms, 
            decimal aliquotaIcmsIss, 
            decimal aliquotaIpi,
            EFiscalCstPisCofinsGeral cstPisCofins, 
            decimal tributosFederal, 
            decimal tributosEstadual, 
            decimal tributosMunicipal,
            decimal aliquotaFCP,
            decimal aliquotaIcmsDiferencial,
            decimal totalIcmsDiferencial,
            decimal ivaSt,
            string ibsCbsCST,
            string ibsCbsClassificacaoTributaria,
            decimal ibsAliquotaEstadual,
            decimal ibsAliquotaEstadualReducao,
            decimal ibsAliquotaMunicipal,
            decimal ibsAliquotaMunicipalReducao,
            decimal cbsAliquota,
            decimal cbsAliquotaReducao)
        {
            // Assignments go through the property setters, which round the money fields and raise
            // Somar; no handler can be attached yet, so Somar has no effect here.
            ProdutoId = produtoId;
            CodigoBarra = codigoBarra;
            Sku = sku;
            Descricao = descricao;
            OrigemMercadoria = origemMercadoria;
            // The field is written directly, so the setter's AjustarTributo step is skipped and
            // Tributo comes only from the tributo argument.
            _cstIcms = cstIcms;
            CodigoAnp = codigoAnp;
            DescricaoAnp = descricaoAnp;
            _cfop = cfop;
            Ncm = ncm;
            Cest = cest;
            Unidade = unidade;
            Quantidade = quantidade;
            Preco = preco;
            TotalBruto = totalBruto;
            Desconto = desconto;
            Frete = frete;
            Outros = outros;
            BaseIcmsIss = baseIcmsIss;
            ReducaoBaseCalculoIcms = reducaoIcms;
            AliquotaIcmsIss = aliquotaIcmsIss;
            Tributo = tributo;
            AliquotaIpi = aliquotaIpi;
            CstPisCofins = cstPisCofins;
            TributosFederal = tributosFederal;
            TributosEstadual = tributosEstadual;
            TributosMunicipal = tributosMunicipal;
            AliquotaFCP = aliquotaFCP;
            IvaSt = ivaSt;
            IbsCbsCST = ibsCbsCST;
            IbsCbsClassificacaoTributaria = ibsCbsClassificacaoTributaria;
            IbsAliquotaEstadual = ibsAliquotaEstadual;
            IbsAliquotaEstadualReducao = ibsAliquotaEstadualReducao;
            IbsAliquotaMunicipal = ibsAliquotaMunicipal;
            IbsAliquotaMunicipalReducao = ibsAliquotaMunicipalReducao;
            CbsAliquota = cbsAliquota;
            CbsAliquotaReducao = cbsAliquotaReducao;
        }

        /// <summary>
        /// Full constructor. Its parameter order is descricao then sku, the reverse of the other
        /// constructor, so positional callers must match it.
        /// </summary>
        public FiscalProdutoViewModel(
            Guid produtoId,
            string codigoBarra,
            string descricao, 
            string sku, 
            EOrigemMercadoria origemMercadoria, 
            EFiscalTributo tributo,
            string codigoAnp,
            string descricaoAnp,
            string cstIcms,
            string cfop, 
            string ncm, 
            string cest,
            string unidade, 
            decimal quantidade, 
            decimal preco,
            decimal totalBruto, 
            decimal desconto, 
            decimal frete, 
            decimal outros, 
            decimal baseIcmsIss,
            decimal reducaoIcms, 
            decimal aliquotaIcmsIss, 
            decimal baseCalculoIpi, 
            decimal aliquotaIpi,
            EFiscalCstPisCofinsGeral cstPisCofins, 
            decimal basePisCofins, 
            decimal aliquotaPis, 
            decimal aliquotaCofins,
            decimal baseII,
            decimal aliquotaII,
            decimal totalII,
            decimal tributosFederal, 
            decimal tributosEstadual, 
            decimal tributosMunicipal,
            decimal ivaSt, 
            decimal baseIcmsSt,
            decimal aliquotaIcmsSt,
            decimal totalIcmsSt,
            decimal aliquotaFCP, 
            decimal totalFCP,
            decimal aliquotaIcmsAproveitado,
            decimal creditoIcmsAproveitado,
            string lote,
            DateTime? dataValidade,
            DateTime? dataFabricacao,
            string ibsCbsCST,
            string ibsCbsClassificacaoTributaria,
            decimal ibsAliquotaEstadual,
            decimal ibsAliquotaEstadualReducao,
            decimal ibsAliquotaMunicipal,
            decimal ibsAliquotaMunicipalReducao,
            decimal cbsAliquota,
            decimal cbsAliquotaReducao)
        {
            ProdutoId = produtoId;
            CodigoBarra = codigoBarra;
            Sku = sku;
            Descricao = descricao;
            OrigemMercadoria = origemMercadoria;
            CodigoAnp = codigoAnp;
            DescricaoAnp = descricaoAnp;
            _cstIcms = cstIcms;
            _cfop = cfop;
            Ncm = ncm;
            Cest = cest;
            Unidade = unidade;
            Quantidade = quantidade;
            Preco = preco;
            TotalBruto = totalBruto;
            Desconto = desconto;
            Frete = frete;
            Outros = outros;
            BaseIcmsIss = baseIcmsIss;
            ReducaoBaseCalculoIcms = reducaoIcms;
            AliquotaIcmsIss = aliquotaIcmsIss;
            Tributo = tributo;
            BaseCalculoIpi = baseCalculoIpi;
            AliquotaIpi = aliquotaIpi;
            CstPisCofins = cstPisCofins;
            BasePisCofins = basePisCofins;
            AliquotaPis = aliquotaPis;
            AliquotaCofins = aliquotaCofins;
            BaseII = baseII;
            AliquotaII = aliquotaII;
            TotalII = totalII;
            TributosFederal = tributosFederal;
            TributosEstadual = tributosEstadual;
            TributosMunicipal = tributosMunicipal;
            IvaSt = ivaSt;
            BaseIcmsSt = baseIcmsSt;
            AliquotaIcmsSt = aliquotaIcmsSt;
            TotalIcmsSt = totalIcmsSt;
            AliquotaFCP = aliquotaFCP;
            TotalFCP = totalFCP;
            AliquotaIcmsAproveitado = aliquotaIcmsAproveitado;
            CreditoIcmsAproveitado = creditoIcmsAproveitado;
            Lote = lote;
            DataValidade = dataValidade;
            DataFabricacao = dataFabricacao;
            IbsCbsCST = ibsCbsCST;
            IbsCbsClassificacaoTributaria = ibsCbsClassificacaoTributaria;
            IbsAliquotaEstadual = ibsAliquotaEstadual;
            IbsAliquotaEstadualReducao = ibsAliquotaEstadualReducao;
            IbsAliquotaMunicipal = ibsAliquotaMunicipal;
            IbsAliquotaMunicipalReducao = ibsAliquotaMunicipalReducao;
            CbsAliquota = cbsAliquota;
            CbsAliquotaReducao = cbsAliquotaReducao;
        }
        #endregion


        #region Eventos
        /// <summary>
        /// Raised after an input amount is stored so the owner can recompute document totals; it
        /// carries no data.
        /// </summary>
        public event SomarHandler Somar;
        /// <summary>
        /// These are pull requests: a getter passes a default by ref and a handler may overwrite
        /// it.
        /// </summary>
        public event SolicitarRegimeTributarioHandler SolicitarRegimeTributario;
        public event SolicitarNaturezaOperacaoHandler SolicitarNatureza;
        public event SolicitarModeloHandler SolicitarModelo;
        public event SolicitarTipoPessoaHandler SolicitarTipoPessoa;
        public event SolicitarTemCupomHandler SolicitarTemCupom;
        public event SolicitarUfDestinoHandler SolicitarUfDestino;
        public event SolicitarDestinoOperacaoHandler SolicitarDestinoOperacao;
        #endregion

        #region Implementacoes de Eventos
        /// <summary>
        /// Document model asked of the owner, "55" when nobody answers; BaseIcmsIss and
        /// BaseCalculoRegimeNormal compare it with "55".
        /// </summary>
        string Modelo
        {
            get
            {
                var modelo = "55";
                SolicitarModelo?.Invoke(ref modelo);
                return modelo;
            }
        }

        /// <summary>
        /// Normal when no handler answers. With several handlers each sees the value left by the
        /// previous one, so the last one wins.
        /// </summary>
        ERegimeTributario RegimeTributario
        {
            get
            {
                var regimeTributario = ERegimeTributario.Normal;
                SolicitarRegimeTributario?.Invoke(ref regimeTributario);
                return regimeTributario;
            }
        }

        /// <summary>
        /// Null when no handler answers. Most readers check for null, but CstPisCofins does not
        /// when a cupom is reported.
        /// </summary>
        public FiscalNaturezaViewModel NaturezaOperacao
        {
            get
            {
                FiscalNaturezaViewModel natureza = null;
                SolicitarNatureza?.Invoke(ref natureza);
                return natureza;
            }
        }

        #endregion

        #region Implementção Base de Calculo
        /// <summary>
        /// Own-ICMS base: (TotalBruto − Desconto + TotalIpi) less ReducaoBaseCalculoIcms percent,
        /// rounded to 2 places; Frete and Outros are left out. E.g. 100 − 10 + 5 = 95, reduction 20
        /// → 95 − 19 = 76.00.
        /// </summary>
        decimal BaseCalculoIcmsCalculado()
        {
            return Math.Round(TotalBruto - Desconto + TotalIpi - (TotalBruto - Desconto + TotalIpi) * ReducaoBaseCalculoIcms / 100, 2);
        }

        /// <summary>
        /// In the Normal regime taxed items always get the base. ST items get it only when the
        /// natureza computes ST, IvaSt is positive and the model is "55"; every other case gets 0.
        /// </summary>
        decimal BaseCalculoRegimeNormal()
        {
            if (Tributo == EFiscalTributo.Tributado)
                return BaseCalculoIcmsCalculado();

            if (Tributo == EFiscalTributo.SubstituicaoTributaria && NaturezaOperacao.CalculaSt && IvaSt > 0 && Modelo == "55")
                return BaseCalculoIcmsCalculado();

            return 0;
        }

        /// <summary>
        /// The Simples regime gives no base of its own; BaseIcmsIss still returns one for Outros,
        /// complementar or ST-with-IVA before it gets here.
        /// </summary>
        decimal BaseCalculoRegimeSimples()
        {
            return 0;
        }
        #endregion

        #region Propriedades
        public Guid ProdutoId { get; set; }
        public string Sku { get; set; }
        public string CodigoBarra { get; set; }
        public string Descricao { get; set; }
        public EOrigemMercadoria OrigemMercadoria { get; set; }
        /// <summary>
        /// An explicit code wins. Otherwise the company's regime from LoginCache, not the
        /// RegimeTributario event, chooses between a CSOSN for Simples and a CST for Normal.
        /// </summary>
        public string CstIcms
        {
            get
            {
                if (_cstIcms != "")
                    return _cstIcms;

                if (LoginCache.Empresa.RegimeTributario == ERegimeTributario.SimplesNacional ||
                    LoginCache.Empresa.RegimeTributario == ERegimeTributario.SimplesNacionalExcessoSublimite)
                    return CsosnPorTributo();

                return CstIcmsPorTributo();
            }
            set
            {
                // Tributo is adjusted before the code is stored so a recognised code keeps it
                // consistent; setting "" returns to the derived code but leaves the adjusted
                // Tributo in place.
                AjustarTributo(value);
                _cstIcms = value;
            }
        }

        /// <summary>
        /// "102", "000" and "00" map to Tributado; "060", "010", "500", "10" and "60" map to
        /// SubstituicaoTributaria. Any other code leaves Tributo unchanged, and the natureza can
        /// still override it in the Tributo getter.
        /// </summary>
        void AjustarTributo(string cstIcms)
        {
            switch (cstIcms)
            {
                case "102":
                case "000":
                case "00":
                    Tributo = EFiscalTributo.Tributado; break;
                case "060":
                case "010":
                case "500":
                case "10":
                case "60":
                    Tributo = EFiscalTributo.SubstituicaoTributaria; break;
            }
        }

        /// <summary>
        /// E.g. Tributado with a 10% reduction gives "20". ST gives "10" only when TotalIcmsSt is
        /// positive, else "60". Tributos not listed fall to "90".
        /// </summary>
        string CstIcmsPorTributo()
        {
            switch (Tributo)
            {
                case EFiscalTributo.Tributado:
                    return ReducaoBaseCalculoIcms > 0 ? "20" : "00";
                case EFiscalTributo.SubstituicaoTributaria:
                    return TotalIcmsSt > 0 ? "10" : "60";
                case EFiscalTributo.Isento:
                    return "40";
                case EFiscalTributo.NaoTributado:
                    return "41";
                case EFiscalTributo.Diferido:
                    return "51";

                default:
                    return "90";
            }
        }

        /// <summary>
        /// ST yields "900" when ST is charged, otherwise "500"; Monofasico gives "900",
        /// NaoTributado "400" and Isento "300"; Tributado and any other tributo give "102".
        /// </summary>
        string CsosnPorTributo()
        {
            switch (Tributo)
            {
                case EFiscalTributo.SubstituicaoTributaria:
                    return TotalIcmsSt > 0 ? "900" : "500";
                case EFiscalTributo.Monofasico:
                    return "900";
                case EFiscalTributo.NaoTributado:
                    return "400";
                case EFiscalTributo.Isento:
                    return "300";

                default:
                    return "102";
            }
        }

        public string Cfop
        {
            get
            {
                if (_cfop != "")
                    return _cfop;

                // With no explicit CFOP, it is chosen from the tributo, the context pulled through
                // the events and the ANP code.
                return FuncoesNfe.RetornaCfop(Tributo, NaturezaOperacao, DestinoOperacao, TipoPessoa, Modelo, TemCupom, CodigoAnp);
            }
            set
            {
                AjustarTributoPorCfop(value);
                _cfop = value;
            }
        }

        void AjustarTributoPorCfop(string value)
        {

        }
        public string Unidade { get; set; }

        /// <summary>
        /// False when no handler answers; it feeds the CFOP choice and CstPisCofins.
        /// </summary>
        bool TemCupom
        {
            get
            {
                bool temCupom = false;
                SolicitarTemCupom?.Invoke(ref temCupom);
                return temCupom;
            }
        }

        /// <summary>
        /// MesmoEstado unless a handler answers; here it is used only as a CFOP input.
        /// </summary>
        EFiscalDestinoOperacao DestinoOperacao
        {
            get
            {
                EFiscalDestinoOperacao destinoOperacao = EFiscalDestinoOperacao.MesmoEstado;
                SolicitarDestinoOperacao?.Invoke(ref destinoOperacao);
                return destinoOperacao;
            }
        }

        /// <summary>
        /// PessoaFisica unless a handler answers; also used only as a CFOP input.
        /// </summary>
        EFiscalTipoPessoa TipoPessoa
        {
            get
            {
                EFiscalTipoPessoa tipoPessoa = EFiscalTipoPessoa.PessoaFisica;
                SolicitarTipoPessoa?.Invoke(ref tipoPessoa);
                return tipoPessoa;
            }
        }

        public string Ncm { get; set; }
        public string Cest { get; set; }
        public decimal Quantidade
        {
            get
            {
                return _quantidade;
            }
            set
            {
                // The value is stored before Somar is raised, so a handler reading the totals
                // already sees it.
                _quantidade = value;
                Somar?.Invoke();
            }
        }

        public decimal Preco
        {
            get
            {
                return _preco;
            }
            set
            {
                _preco = value;
                Somar?.Invoke();
            }
        }

        public decimal TotalBruto
        {
            get
            {
                return _totalBruto;
            }
            set
            {
                // Money inputs are rounded to 2 places on set, so the bases and TotalLiquido built
                // from them stay at 2 decimals.
                _totalBruto = Math.Round(value, 2);
                Somar?.Invoke();
            }
        }

        public decimal Desconto
        {
            get
            {
                return _desconto;
            }
            set
            {
                _desconto = Math.Round(value, 2);
                Somar?.Invoke();
            }
        }

        public decimal Frete
        {
            get
            {
                return _frete;
            }
            set
            {
                _frete = Math.Round(value, 2);
                Somar?.Invoke();
            }
        }

        public decimal Outros
        {
            get
            {
                return _outros;
            }
            set
            {
                _outros = Math.Round(value, 2);
                Somar?.Invoke();
            }
        }

        public decimal BaseIcmsIss
        {
            get
            {
                // Any non-zero stored base wins; setting 0 returns to the derived base.
                if (_baseIcmsIss != 0)
                    return _baseIcmsIss;

                // Both conditions must hold for this exit, so a Simples company on model "55" goes
                // on to the checks below.
                if (RegimeTributario != ERegimeTributario.Normal && Modelo != "55")
                    return 0;

                if (NaturezaOperacao == null) return 0;
                // No base when the natureza computes neither ICMS nor ST with a positive IVA.
                if (!NaturezaOperacao.CalculaIcms && !(NaturezaOperacao.CalculaSt && IvaSt > 0)) return 0;

                // Outros, complementar documents and ST-with-IVA take the computed base whatever
                // the regime.
                if (Tributo == EFiscalTributo.Outros || 
                    NaturezaOperacao.Finalidade == EFiscalFinalidade.Complementar ||
                    (NaturezaOperacao.CalculaSt && IvaSt > 0))
                    return BaseCalculoIcmsCalculado();

                return RegimeTributario == ERegimeTributario.Normal ?
                    BaseCalculoRegimeNormal() : BaseCalculoRegimeSimples();
            }
            set
            {
                _baseIcmsIss = value;
                Somar?.Invoke();
            }
        }

        public decimal ReducaoBaseCalculoIcms { get; set; }

        public decimal AliquotaIcmsIss
        {
            get
            {
                return _aliquotaIcmsIss;
            }
            set
            {
                _aliquotaIcmsIss = value;
                Somar?.Invoke();
            }
        }

        public EFiscalTributo Tributo
        {
            get
            {
                // A natureza with its own tributo (anything but Cadastro) overrides the product's.
                // The cast goes by numeric value, so the two enums' members must line up.
                if (NaturezaOperacao != null && NaturezaOperacao.Tributo != EFiscalTributoNatureza.Cadastro)
                    return (EFiscalTributo)NaturezaOperacao.Tributo;

                return _tributo;
            }
            set
            {
                // The value is stored even while a natureza overrides it, so it applies again once
                // the natureza is Cadastro or absent.
                _tributo = value;
            }
        }

        public decimal BaseCalculoIpi
        {
            get
            {
                return _baseCalculoIpi;
            }
            set
            {
                _baseCalculoIpi = value;
                Somar?.Invoke();
            }
        }

        public decimal AliquotaIpi
        {
            get
            {
                return _aliquotaIpi;
            }
            set
            {
                _aliquotaIpi = value;
                Somar?.Invoke();
            }
        }

        public EFiscalCstPisCofinsGeral CstPisCofins
        {
            get
            {
                // With a cupom on the venda natureza PIS/COFINS becomes Outras_Operacoes_Saida.
                // The natureza's Id is read directly, so a natureza handler is needed whenever
                // TemCupom is true.
                if (TemCupom && NaturezaOperacao.Id == FiscalNatureza.Factory.VendaId())
                    return EFiscalCstPisCofinsGeral.Outras_Operacoes_Saida;

                return _cstPisCofins;
            }

            set
            {
                _cstPisCofins = value;
            }
        }
        public decimal BasePisCofins { get; set; }
        public decimal AliquotaPis { get; set; }

        public decimal TotalPis
        {
            get
            {
                // Charged only when the CST is Tributado_Integralmente, e.g. base 200 at 1.65% →
                // 3.30; TotalCofins follows the same rule.
                return Math.Round(CstPisCofins == EFiscalCstPisCofinsGeral.Tributado_Integralmente ? (BasePisCofins * AliquotaPis / 100) : 0, 2);
            }
        }
        public decimal AliquotaCofins { get; set; }

        public decimal TotalCofins
        {
            get
            {
                return Math.Round(CstPisCofins == EFiscalCstPisCofinsGeral.Tributado_Integralmente ? (BasePisCofins * AliquotaCofins / 100) : 0, 2);
            }
        }
        public decimal BaseII { get; set; }
        public decimal AliquotaII { get; set; }
        public decimal TotalII { get; set; }
        public decimal TributosFederal { get; set; }
        public decimal TributosEstadual { get; set; }
        public decimal TributosMunicipal { get; set; }
        public decimal IvaSt { get; set; }

        public decimal BaseIcmsSt
        {
            get
            {
                // Only a positive stored base wins, unlike BaseIcmsIss, which accepts any non-zero
                // value.
                if (_baseIcmsSt > 0)
                    return _baseIcmsSt;

                if (NaturezaOperacao == null || !NaturezaOperacao.CalculaSt)
                    return 0;

                if (IvaSt == 0) return 0;

                // No reduction applies here: (TotalBruto − Desconto + TotalIpi) is grossed up by
                // IvaSt percent, e.g. 100 with IVA 40 → 140.00.
                return Math.Round((TotalBruto - Desconto + TotalIpi) * (1 + (IvaSt / 100)), 2);
            }
            set
            {
                _baseIcmsSt = value;
                Somar?.Invoke();
            }
        }

        public decimal AliquotaIcmsSt
        {
            get
            {
                if (_aliquotaIcmsSt > 0)
                    return _aliquotaIcmsSt;

                // Without a stored rate, only ST or Monofasico items fall back to the own ICMS
                // rate.
                if (Tributo != EFiscalTributo.SubstituicaoTributaria && Tributo != EFiscalTributo.Monofasico)
                    return 0;

                return AliquotaIcmsIss;
            }
            set
            {
                _aliquotaIcmsSt = value;
                Somar?.Invoke();
            }
        }

        public decimal TotalIcmsSt
        {
            get
            {
                if (Tributo == EFiscalTributo.Outros)
                    return 0;

                if (AliquotaIcmsSt == 0 || BaseIcmsSt == 0) return 0;

                // ST owed is the ST-base tax minus the own ICMS, e.g. 140 × 18% = 25.20 less 100 ×
                // 18% = 18.00 gives 7.20. The result is negative when the own ICMS is larger.
                return Math.Round(BaseIcmsSt * AliquotaIcmsSt / 100 - TotalIcmsIss, 2);
            }
            // The setter is empty, so any assignment, the constructor's included, is ignored and
            // the value is always computed.
            private set { }
        }
        /// <summary>
        /// Unlike the other rate setters, this one does not raise Somar.
        /// </summary>
        public decimal AliquotaFCP
        {
            get
            {
                return _aliquotaFCP;
            }
            set
            {
                _aliquotaFCP = value;
            }
        }

        public decimal TotalFCP { get; set; }
        public decimal AliquotaIcmsDiferimento { get; set; }
        public decimal TotalIcmsDiferimento
        {
            get
            {
                // A share of the own ICMS: TotalIcmsIss × AliquotaIcmsDiferimento / 100, rounded.
                return Math.Round(TotalIcmsIss * AliquotaIcmsDiferimento / 100, 2);
            }
        }
        public decimal AliquotaIcmsAproveitado { get; set; }
        public decimal CreditoIcmsAproveitado { get; set; }

        #region IBS e CBS
        public string IbsCbsCST { get; set; }
        public string IbsCbsClassificacaoTributaria { get; set; }
        public decimal CbsAliquota { get; set; }
        public decimal CbsAliquotaReducao { get; set; }
        public decimal IbsAliquotaEstadual { get; set; }
        public decimal IbsAliquotaEstadualReducao { get; set; }
        public decimal IbsAliquotaMunicipal { get; set; }
        public decimal IbsAliquotaMunicipalReducao { get; set; }
        #endregion

        public string Lote { get; set; }
        public DateTime? DataValidade { get; set; }
        public DateTime? DataFabricacao { get; set; }
        public decimal TotalLiquido
        {
            get
            {
                // Frete is not included, e.g. 100 − 10 + 0 + 5 (IPI) + 7.20 (ST) = 102.20. The sum
                // itself is not rounded, but each term is already at 2 places.
                return TotalBruto - Desconto + Outros + TotalIpi + TotalIcmsSt;
            }
        }
        public decimal TotalIpi
        {
            get
            {
                // The IPI base is entered, not derived, so TotalIpi and every base that adds it
                // are 0 until BaseCalculoIpi is set.
                return Math.Round(BaseCalculoIpi * AliquotaIpi / 100, 2);
            }
        }
        public decimal TotalIcmsIss
        {
            get
            {
                // Reads BaseIcmsIss, so it follows that getter's fallbacks, including 0 when no
                // natureza is supplied.
                return Math.Round(BaseIcmsIss * AliquotaIcmsIss / 100, 2);
            }
        }
        public string CodigoAnp { get; set; }
        public string DescricaoAnp { get; set; }

        #region ValorAproximadoDosTributos
        public decimal TotalTributos
        {
            get
            {
                // The three figures are percentages of TotalLiquido, e.g. 10 + 5 + 0 = 15% of
                // 102.20 → 15.33.
                return Math.Round(((TributosFederal + TributosEstadual + TributosMunicipal) / 100) * TotalLiquido, 2);
            }
        }

        #region ImpostoInterestadual
        public decimal AliquotaFCPST { get; set; }

        public decimal TotalFCPST
        {
            get
            {
                // Uses the ST base, so it is 0 whenever BaseIcmsSt is.
                return Math.Round(BaseIcmsSt * AliquotaFCPST / 100, 2);
            }
        }
      
        #endregion
        #endregion
        #region Partilha ICMS

        #region ImpostoInterestadual

        public decimal BaseICMS_UFDestino
        {
            get
            {
                // Here the regime comes from the RegimeTributario event (Normal with no handler),
                // not from LoginCache as in CstIcms.
                if (RegimeTributario == ERegimeTributario.SimplesNacional || RegimeTributario == ERegimeTributario.SimplesNacionalExcessoSublimite)
                    return 0;

                // Frete is excluded, Outros is included and no reduction applies.
                return (TotalBruto - Desconto + Outros + TotalIpi);
            }
          
        }
        public decimal AliquotaUFDestino { get; set; }

        /// <summary>
        /// Fixed at 100, so the whole rate difference goes to the destination state.
        /// </summary>
        public decimal PercentualPartilhaInterestadual => 100;

        string UfDestino
        {
            get
            {
                string estado = "";
                SolicitarUfDestino?.Invoke(ref estado);

                if (string.IsNullOrEmpty(estado))
                    estado = LoginCache.Empresa.Pessoa.Cidade.UF;

                return estado;
            }
        }

        public decimal TotalICMSUFDestino
        {
            get
            {
                // Rate difference on the destination base, e.g. 100 × (18 − 12)% × 100% = 6.00; it
                // is negative when AliquotaUFDestino is below AliquotaIcmsIss.
                return Math.Round(BaseICMS_UFDestino * ((AliquotaUFDestino - AliquotaIcmsIss) / 100) * (PercentualPartilhaInterestadual / 100), 2);
            }
        }
       
        public decimal TotalICMSUFOrigem
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #endregion

        public string CodigoProdutoFornecedor { get; set; }


        #region Reforma tributaria
        public decimal TotalIbsEstadual
        {
            get
            {
                // The reduction is a percentage, but the rate multiplies directly with no /100 and
                // no rounding, so it must be a fraction: TotalLiquido 100, reduction 60, rate 0.1
                // → 40 × 0.1 = 4. TotalIbsMunicipal and TotalCbs use the same formula.
                return (TotalLiquido - TotalLiquido * IbsAliquotaEstadualReducao / 100M) * IbsAliquotaEstadual;

            }
        }
        public decimal TotalIbsMunicipal
        {
            get
            {
                return (TotalLiquido - TotalLiquido * IbsAliquotaMunicipalReducao / 100M) * IbsAliquotaMunicipal;
            }
        }

        public decimal TotalCbs
        {
            get
            {
                return (TotalLiquido - TotalLiquido * CbsAliquotaReducao / 100M) * CbsAliquota;
            }
        }

        #endregion
        #endregion

        #region Delegates
        /// <summary>
        /// Each request delegate takes its answer by ref, which is how the Solicitar* getters
        /// receive a handler's value.
        /// </summary>
        public delegate void SolicitarDestinoOperacaoHandler(ref EFiscalDestinoOperacao destinoOperacao);
        public delegate void SolicitarModeloHandler(ref string modelo);
        public delegate void SolicitarNaturezaOperacaoHandler(ref FiscalNaturezaViewModel natureza);
        public delegate void SolicitarRegimeTributarioHandler(ref ERegimeTributario regime);
        public delegate void SolicitarTemCupomHandler(ref bool temCupom);
        public delegate void SolicitarTipoPessoaHandler(ref EFiscalTipoPessoa tipoPessoa);
        public delegate void SolicitarUfDestinoHandler(ref string uf);
        public delegate void SomarHandler();
        #endregion
    }
}
