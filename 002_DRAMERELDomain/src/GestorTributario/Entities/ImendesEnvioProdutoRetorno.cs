/*
 * Holds the values returned for one submitted product, such as Ncm, Cest, the Cfop and Cst codes,
 * and the Aliquota and Reducao rates. ImendesEnvioProdutoId references the ImendesEnvioProduto
 * row, and that class's ImendesEnvioProdutoRetorno property points back. This gives a one-to-one
 * link. Every value is set once through the constructor, and all setters are private.
 */
using System;

namespace DRAMEREL.Domain.GestorTributario.Entities
{
    /// <summary>
    /// Unlike the other classes here, it does not derive from Entity and declares no Id of its own.
    /// The product id is the only key it carries.
    /// </summary>
    public class ImendesEnvioProdutoRetorno
    {
        /// <summary>
        /// Assigns each argument to the property of the same name, with no checks. Null strings and
        /// zero rates are stored exactly as they are passed in.
        /// </summary>
        public ImendesEnvioProdutoRetorno(Guid imendesEnvioProdutoId, string ncm, string cest, string cfopCompra, string cfopVenda, string cst, string csosn, byte modBc, decimal aliquotaIcms, decimal aliquotaIcmsPDV, decimal reducaoIcms, decimal reducaoIcmsSt, byte? modBcSt, decimal aliquotaIcmsSt, decimal mvast, decimal pautaSt, decimal aliquotaIpi, string cstIpi, string cstPisCofinsEntrada, string cstPisCofinsSaida, string pisCofinsNatureza, string simbPdv, string codigoAnp)
        {
            ImendesEnvioProdutoId = imendesEnvioProdutoId;
            Ncm = ncm;
            Cest = cest;
            CfopCompra = cfopCompra;
            CfopVenda = cfopVenda;
            Cst = cst;
            Csosn = csosn;
            ModBc = modBc;
            AliquotaIcms = aliquotaIcms;
            AliquotaIcmsPDV = aliquotaIcmsPDV;
            ReducaoIcms = reducaoIcms;
            ReducaoIcmsSt = reducaoIcmsSt;
            ModBcSt = modBcSt;
            AliquotaIcmsSt = aliquotaIcmsSt;
            Mvast = mvast;
            PautaSt = pautaSt;
            AliquotaIpi = aliquotaIpi;
            CstIpi = cstIpi;
            CstPisCofinsEntrada = cstPisCofinsEntrada;
            CstPisCofinsSaida = cstPisCofinsSaida;
            PisCofinsNatureza = pisCofinsNatureza;
            SimbPdv = simbPdv;
            CodigoAnp = codigoAnp;
        }

        // Atributos
        public Guid ImendesEnvioProdutoId { get; private set; }

        public string Ncm { get; private set; }

        public string Cest { get; private set; }

        public string CfopCompra { get; private set; }

        public string CfopVenda { get; private set; }

        public string Cst { get; private set; }

        public string Csosn { get; private set; }

        public byte ModBc { get; private set; }

        public decimal AliquotaIcms { get; private set; }

        public decimal AliquotaIcmsPDV { get; private set; }

        public decimal ReducaoIcms { get; private set; }

        public decimal ReducaoIcmsSt { get; private set; }

        /// <summary>
        /// Nullable, unlike ModBc, so a return may leave it absent. The decimal fields cannot be
        /// absent and default to zero only if zero is passed in.
        /// </summary>
        public byte? ModBcSt { get; private set; }

        public decimal AliquotaIcmsSt { get; private set; }

        public decimal Mvast { get; private set; }

        public decimal PautaSt { get; private set; }

        public decimal AliquotaIpi { get; private set; }

        public string CstIpi { get; private set; }

        public string CstPisCofinsEntrada { get; private set; }

        public string CstPisCofinsSaida { get; private set; }

        public string PisCofinsNatureza { get; private set; }

        public string SimbPdv { get; private set; }

        public string CodigoAnp { get; private set; }

        /// <summary>
        /// Navigation back to the owning product row. Nothing in this class sets it.
        /// </summary>
        public virtual ImendesEnvioProduto ImendesEnvioProduto { get; set; }
    }
}
