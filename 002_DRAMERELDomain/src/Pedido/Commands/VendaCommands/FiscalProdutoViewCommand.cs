/*
 * Per-product fiscal data row for a sold item: identification codes, origin, tax group, NCM, CEST
 * and ANP fields, quantity and price totals, ICMS/ISS, IPI and PIS/COFINS fields, federal, state
 * and municipal tax amounts, and IBS and CBS rates with their reductions. The constructor copies
 * its arguments one to one. Several values can still be changed afterwards through public setters,
 * and a few are not set by the constructor at all.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class FiscalProdutoViewCommand
    {
        /// <summary>
        /// Protected and empty, so a derived type or reflection-based creation can produce an
        /// instance with every property at its default.
        /// </summary>
        protected FiscalProdutoViewCommand()
        {
        }

        /// <summary>
        /// Assigns each argument to the property of the same name with no checks or rounding.
        /// TotalBruto, Desconto and Outros are taken as given rather than derived from Quantidade
        /// and Preco, so the caller must keep them consistent.
        /// </summary>
        public FiscalProdutoViewCommand(Guid produtoId, string codigoBarra, string sku, string descricao, EOrigemMercadoria origemMercadoria, 
                                        EFiscalTributo tributo, string ncm, string codigoAnp, string descricaoAnp, string cest, 
                                        decimal quantidade, decimal preco, decimal totalBruto, decimal desconto, decimal outros, 
                                        decimal reducaoBaseCalculoIcms, decimal aliquotaIcmsIss, decimal aliquotaIpi, EFiscalCstPisCofinsGeral cstPisCofins,
                                        decimal tributosFederal, decimal tributosEstadual, decimal tributosMunicipal,
                                        string ibsCbsCST, string ibsCbsClassificacaoTributaria,
                                        decimal ibsAliquotaEstadual, decimal ibsAliquotaEstadualReducao,
                                        decimal ibsAliquotaMunicipal, decimal ibsAliquotaMunicipalReducao,
                                        decimal cbsAliquota, decimal cbsAliquotaReducao)
        {
            ProdutoId = produtoId;
            CodigoBarra = codigoBarra;
            Sku = sku;
            Descricao = descricao;
            OrigemMercadoria = origemMercadoria;
            Ncm = ncm;
            Cest = cest;
            CodigoAnp = codigoAnp;
            DescricaoAnp = descricaoAnp;
            Quantidade = quantidade;
            Preco = preco;
            TotalBruto = totalBruto;
            Desconto = desconto;
            Outros = outros;
            ReducaoBaseCalculoIcms = reducaoBaseCalculoIcms;
            AliquotaIcmsIss = aliquotaIcmsIss;
            Tributo = tributo;
          
            AliquotaIpi = aliquotaIpi;
            CstPisCofins = cstPisCofins;
            TributosFederal = tributosFederal;
            TributosEstadual = tributosEstadual;
            TributosMunicipal = tributosMunicipal;

            IbsCbsCST = ibsCbsCST;
            IbsCbsClassificacaoTributaria = ibsCbsClassificacaoTributaria;
            IbsAliquotaEstadual = ibsAliquotaEstadual;
            IbsAliquotaEstadualReducao = ibsAliquotaEstadualReducao;
            IbsAliquotaMunicipal = ibsAliquotaMunicipal;
            IbsAliquotaMunicipalReducao = ibsAliquotaMunicipalReducao;
            CbsAliquota = cbsAliquota;
            CbsAliquotaReducao = cbsAliquotaReducao;
        }

        public Guid ProdutoId { get; private set; }
        public string CodigoBarra { get; private set; }
        public string Sku { get; private set; }
        public string Descricao { get; private set; }
        /// <summary>
        /// Unlike the identification fields around them, CodigoAnp and DescricaoAnp have public
        /// setters, so they can be filled or replaced after construction.
        /// </summary>
        public string CodigoAnp { get; set; }
        public string DescricaoAnp { get; set; }
        public EOrigemMercadoria OrigemMercadoria { get; private set; }
        public string Ncm { get; private set; }
        public string Cest { get; private set; }
        public string Unidade { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
        public decimal TotalBruto { get; private set; }
        public decimal Desconto { get; private set; }
        public decimal Outros { get; private set; }
        public decimal ReducaoBaseCalculoIcms { get; private set; }
        public decimal AliquotaIcmsIss { get; private set; }
        public EFiscalTributo Tributo { get; private set; }
        public decimal AliquotaIpi { get; private set; }
        public EFiscalCstPisCofinsGeral CstPisCofins { get; private set; }
        /// <summary>
        /// The three tax amounts are set by the constructor but stay publicly writable, so a later
        /// step can overwrite them.
        /// </summary>
        public decimal TributosFederal { get; set; }
        public decimal TributosEstadual { get; set; }
        public decimal TributosMunicipal { get; set; }
        /// <summary>
        /// AliquotaIcmsDiferimento, TotalIcmsDiferimento and IvaST are not constructor arguments,
        /// so they stay 0 until a caller assigns them.
        /// </summary>
        public decimal AliquotaIcmsDiferimento { get; set; }
        public decimal TotalIcmsDiferimento { get; set; }
        public decimal IvaST { get; set; }
        /// <summary>
        /// IBS and CBS values: a CST string and a classification string, then for CBS and for each
        /// IBS level (estadual, municipal) a rate paired with its Reducao value. All are copied
        /// from the constructor and remain publicly writable.
        /// </summary>
        public string IbsCbsCST { get; set; }
        public string IbsCbsClassificacaoTributaria { get; set; }
        public decimal CbsAliquota { get; set; }
        public decimal CbsAliquotaReducao { get; set; }
        public decimal IbsAliquotaEstadual { get; set; }
        public decimal IbsAliquotaEstadualReducao { get; set; }
        public decimal IbsAliquotaMunicipal { get; set; }
        public decimal IbsAliquotaMunicipalReducao { get; set; }
    }
}
