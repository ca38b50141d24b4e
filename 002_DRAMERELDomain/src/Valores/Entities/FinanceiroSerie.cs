/*
 * Holds ChaveAcesso, NumeroNota, Serie, Subserie, optional tax totals and an optional city for one
 * Financeiro, keyed by FinanceiroId.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    /// <summary>
    /// This class doesn't derive from Entity, so it has no Id or EhValido; every setter is private
    /// and no constructor is declared.
    /// </summary>
    public class FinanceiroSerie
    {
        public Guid FinanceiroId { get; private set; }
        public string ChaveAcesso { get; private set; }
        public string NumeroNota { get; private set; }
        public string Serie { get; private set; }        
        public string Subserie { get; private set; }
        public decimal? TotalIcms { get; private set; }
        public decimal? TotalPis { get; private set; }
        public decimal? TotalCofins { get; private set; }
        public Guid? CidadeId { get; private set; }

        public virtual Financeiro Financeiro { get; set; }
        public virtual Cidade Cidade { get; set; }
    }
}
