/*
 * Builds the M400/M410 and M800/M810 lines from per-CST PIS/COFINS aggregates. Callers fill
 * ValoresCst, then read Registros. The first read sums TotalPis and TotalCofins, then generates
 * and caches the lines, so later changes to ValoresCst are not reflected. Generation is a control
 * break over rows with CST 4 to 9, sorted descending by CST, account and nature. Each nature run
 * becomes an M410/M810, and each CST-and-account run becomes an M400/M800 heading its nature
 * lines. All M400 blocks come first, then the M800 blocks with the same amounts.
 */
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedPisCofinsApuracao
    {
        /// <summary>
        /// Null until the first Registros read; TotalPis and TotalCofins stay zero until then.
        /// </summary>
        private List<string> _registros = null;
        public SpedPisCofinsApuracao()
        {
            ValoresCst = new List<SpedPisCofinsCst>();
        }
        public List<SpedPisCofinsCst> ValoresCst { get; set; }

        public decimal TotalPis { get; private set; }
        public decimal TotalCofins { get; private set; }
        public List<string> Registros
        {
            get
            {
                if (this._registros != null)
                    return this._registros;
                else
                    return GerarRegistros();
            }
        }

        private List<string> GerarRegistros()
        {
            _registros = new List<string>();
            TotalPis = ValoresCst.Sum(x => x.TotalPis);
            TotalCofins = ValoresCst.Sum(x => x.TotalCofins);

            // Only CstPisCofins, PisCofinsNatureza, BaseCalculoBruto and ContaContabil drive the
            // lines. Rows outside CST 4 to 9 still count toward the totals above.
            var dados = ValoresCst.Where(x => x.CstPisCofins == 4 || x.CstPisCofins == 5 || x.CstPisCofins == 6 || x.CstPisCofins == 7 || x.CstPisCofins == 8 || x.CstPisCofins == 9).
                Select(c => new { c.CstPisCofins, c.PisCofinsNatureza, c.BaseCalculoBruto, c.TotalDesconto, c.ContaContabil }).ToList().OrderByDescending(x => x.CstPisCofins).ThenByDescending(x => x.ContaContabil).
                ThenByDescending(x => x.PisCofinsNatureza).ToList();
            // atual starts at 0, outside the filtered range, so the first row always opens a new
            // block without flushing anything.
            int atual = 0;
            string pisCofinsNaturezaAtual = "";
            var registroM410 = new List<string>();
            var registroM810 = new List<string>();
            decimal valorPisCofinsNatureza = 0;
            decimal valorPisCofinsNaturezaN = 0;
            var registrosRetorno = new List<string>();
            var registrosRetornoN = new List<string>();
            string contaContabilAtual = "";
            foreach (var d in dados)
            {
                // This nature flush runs before the block flush below, so a block's last nature
                // line is already in registroM410 when the block is written. A change of CST or
                // account also ends the nature run.
                if (d.PisCofinsNatureza != pisCofinsNaturezaAtual || d.CstPisCofins != atual || d.ContaContabil != contaContabilAtual)
                {
                    if (valorPisCofinsNaturezaN > 0)
                    {
                        // The format gives at least one integer digit and two decimals, using the
                        // current culture's decimal separator.
                        registroM410.Add($"|M410|{pisCofinsNaturezaAtual}|{valorPisCofinsNaturezaN.ToString("#########0.00")}|{contaContabilAtual}||");
                        registroM810.Add($"|M810|{pisCofinsNaturezaAtual}|{valorPisCofinsNaturezaN.ToString("#########0.00")}|{contaContabilAtual}||");
                    }
                    pisCofinsNaturezaAtual = d.PisCofinsNatureza;
                    valorPisCofinsNaturezaN = 0;
                }
                if (d.CstPisCofins != atual || d.ContaContabil != contaContabilAtual)
                {
                    // A block whose total is zero or negative is dropped with its nature lines,
                    // since the lists are reset either way.
                    if (valorPisCofinsNatureza > 0)
                    {
                        registrosRetorno.Add($"|M400|{atual.ToString("00")}|{valorPisCofinsNatureza.ToString("############0.00")}|{contaContabilAtual}||");
                        registrosRetorno.AddRange(registroM410);
                        registrosRetornoN.Add($"|M800|{atual.ToString("00")}|{valorPisCofinsNatureza.ToString("############0.00")}|{contaContabilAtual}||");
                        registrosRetornoN.AddRange(registroM810);
                    }
                    registroM410 = new List<string>();
                    registroM810 = new List<string>();
                    atual = d.CstPisCofins;
                    pisCofinsNaturezaAtual = d.PisCofinsNatureza;
                    contaContabilAtual = d.ContaContabil;

                    valorPisCofinsNatureza = 0;
                    valorPisCofinsNaturezaN = 0;
                }
                // The same base feeds the block total and the nature total, and both the PIS and
                // COFINS lines print it.
                valorPisCofinsNatureza += d.BaseCalculoBruto;
                valorPisCofinsNaturezaN += d.BaseCalculoBruto;
            }
            // Flushes the last nature and block, which the loop writes only on a change. Rows (CST
            // 6, account A, nature 101, 50), (6, A, 102, 30) and (4, A, 101, 20) give M400 06
            // 80.00, M410 102 30.00, M410 101 50.00, M400 04 20.00, M410 101 20.00, then the same
            // sequence as M800/M810.
            if (valorPisCofinsNatureza > 0)
            {
                registroM410.Add($"|M410|{pisCofinsNaturezaAtual}|{valorPisCofinsNaturezaN.ToString("#########0.00")}|{contaContabilAtual}||");
                registroM810.Add($"|M810|{pisCofinsNaturezaAtual}|{valorPisCofinsNaturezaN.ToString("#########0.00")}|{contaContabilAtual}||");
                valorPisCofinsNaturezaN = 0;
                registrosRetorno.Add($"|M400|{atual.ToString("00")}|{valorPisCofinsNatureza.ToString("############0.00")}|{contaContabilAtual}||");
                registrosRetorno.AddRange(registroM410);
                registrosRetornoN.Add($"|M800|{atual.ToString("00")}|{valorPisCofinsNatureza.ToString("############0.00")}|{contaContabilAtual}||");
                registrosRetornoN.AddRange(registroM810);
            }

            _registros.AddRange(registrosRetorno);
            _registros.AddRange(registrosRetornoN);
            return _registros;
        }
    }

    /// <summary>
    /// One aggregate row per CST; GerarRegistros reads TotalPis and TotalCofins for the totals and
    /// four other fields for the lines.
    /// </summary>
    public class SpedPisCofinsCst
    {
        public string Modelo { get; set; }
        public int CstPisCofins { get; set; }
        public decimal BaseCalculoBruto { get; set; }
        public decimal TotalDesconto { get; set; }
        public decimal AliquotaPis { get; set; }
        public decimal TotalPis { get; set; }
        public decimal AliquotaCofins { get; set; }
        public decimal TotalCofins { get; set; }
        public string ContaContabil { get; set; }
        public string PisCofinsNatureza { get; set; }

    }
}
