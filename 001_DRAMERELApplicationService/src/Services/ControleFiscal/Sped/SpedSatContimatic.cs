/*
 * Produces the C400 to C470 lines for SAT receipts. The constructor sorts the notes and splits
 * them into one SAT per Serie, which serves as the register number. It splits each SAT into one
 * SATDiario per emission day. Registros then walks SAT, day, note and item in that order.
 * Generation has side effects: each note's CorrigeValores runs, product Movimentou flags are set,
 * and TotalSaidas accumulates at all three levels, so a second call adds the totals again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    internal class SpedSatContimatic
    {
        private List<SpedNotaFiscal> Notas;
        public decimal TotalSaidas { get; set; }
        List<SAT> SATs = new List<SAT>();

        public SpedSatContimatic(List<SpedNotaFiscal> notas)
        {
            // ChaveAcesso must have at least 31 characters, since characters 22 to 30 break ties
            // in the sort and fill a field in C460.
            this.Notas = notas;
            // Sorted by Serie first, then emission date and receipt number. Grouping relies on
            // equal Serie values being adjacent.
            var notasOrdernada = Notas.OrderBy(s => s.Serie).ThenBy(s => s.DataEmissao).ThenBy(s => s.NumeroNota).ThenBy(s => s.ChaveAcesso.Substring(22, 9)).ToList();
            SAT sat = null;
            // Starting at -1 makes the first note open a SAT for any non-negative Serie.
            int serieAtual = -1;
            foreach (var n in notasOrdernada)
            {
                if (serieAtual != n.Serie)
                {
                    sat = new SAT(n.Serie);
                    SATs.Add(sat);
                    serieAtual = n.Serie;
                }
                sat.AddNota(n);
            }
        }

        public List<string> Registros(List<SpedProduto> produtos)
        {
            var registros = new List<string>();

            foreach (var s in SATs)
            {
                registros.AddRange(s.Registros(produtos));
                TotalSaidas += s.TotalSaidas;
            }
            return registros;
        }

        public class SAT
        {
            /// <summary>
            /// Defaults to DateTime.MinValue, so the first note opens a day. Days are compared as
            /// ddMMyyyy text, so the time is ignored. A new SATDiario starts on each date change,
            /// relying on the date order from the sort.
            /// </summary>
            private DateTime DataNota;

            public SAT(int numeroCaixa)
            {
                NumeroCaixa = numeroCaixa;
            }

            public int NumeroCaixa { get; set; }
            public decimal TotalSaidas { get; set; }
            public string C400
            {
                get
                {
                    return $"|C400|59|||{NumeroCaixa}|";
                }
            }
            List<SATDiario> _diarios = new List<SATDiario>();
            public void AddNota(SpedNotaFiscal nota)
            {
                if (DataNota.ToString("ddMMyyyy") != nota.DataEmissao.ToString("ddMMyyyy"))
                {
                    _diarios.Add(new SATDiario(nota.DataEmissao));
                    DataNota = nota.DataEmissao;
                }
                // The note always goes to the most recently opened day.
                _diarios[_diarios.Count - 1].AddNota(nota);
            }

            public List<string> Registros(List<SpedProduto> produtos)
            {
                var registros = new List<string>();

                registros.Add(this.C400);
                foreach (var d in _diarios)
                {
                    registros.AddRange(d.RegistrosMovimento(produtos));
                    TotalSaidas += d.TotalSaidas;
                }

                return registros;
            }

            public class SATDiario
            {
                public SATDiario(DateTime data)
                {
                    Data = data;
                    Notas = new List<SpedNotaFiscal>();
                }

                public DateTime Data { get; set; }
                public List<SpedNotaFiscal> Notas { get; set; }

                public void AddNota(SpedNotaFiscal nota)
                {
                    Notas.Add(nota);
                }

                public decimal TotalSaidas { get; set; }

                public List<string> RegistrosMovimento(List<SpedProduto> produtos)
                {
                    var registros = new List<string>();
                    foreach (var n in Notas)
                    {
                        // CorrigeValores runs before TotalNota is summed here and printed in C460,
                        // so both use the values after the call.
                        n.CorrigeValores();
                        TotalSaidas += n.TotalNota;
                    }

                    // C405 takes the number of the last note in sort order and prints the day's
                    // total in two fields.
                    registros.Add($"|C405|{FuncoesSped.FormatoData(Data)}|||{Notas.Last().NumeroNota}|{TotalSaidas.ToString("############0.00")}|{TotalSaidas.ToString("############0.00")}|");

                    foreach (var n in Notas)
                    {
                        registros.Add($"|C460|59|{(int)n.Situacao}|{n.NumeroNota}|{FuncoesSped.FormatoData(n.DataEmissao)}|{n.TotalNota.ToString("############0.00")}|{n.ValorPis.ToString("########0.00")}|{n.ValorCofins.ToString("############0.00")}|{n.Cpf}||{n.ChaveAcesso.Substring(22, 9)}|{n.ChaveAcesso}||");
                        foreach (var p in n.Produtos)
                        {
                            // Marks the matching product as moved; an item with no matching
                            // product is still written.
                            var produto1 = produtos.FirstOrDefault(x => x.Id == p.ProdutoId);
                            if (produto1 != null)
                                produto1.Movimentou = true;
                            var un = "";
                            // un is always empty, so that field is blank. ValorContabil,
                            // OrigemMaisCstIcms, CstPisCofins and the PIS/COFINS values come from
                            // the SpedNotaFiscalProduto getters, with their CFOP and Simples
                            // Nacional adjustments. The CST and base appear twice, once for each
                            // tax.
                            registros.Add($"|C470|{p.ProdutoId}|{p.Quantidade.ToString("###########0.000")}||{p.Unidade}|{p.ValorContabil.ToString("######0.00")}|{p.OrigemMaisCstIcms}|{p.Cfop}|{p.AliquotaIcms.ToString("####0.00")}|{p.ValorPis.ToString("#########0.00")}|{p.ValorCofins.ToString("#########0.00")}|{p.CstPisCofins.ToString("00")}||{p.BasePisCofins.ToString("#########0.00")}|{p.AliquotaPis.ToString("#########0.00")}|||{p.CstPisCofins.ToString("00")}||{p.BasePisCofins.ToString("#########0.00")}|{p.AliquotaCofins.ToString("#########0.00")}|||{p.ContaAnalitica}|1|{un}|{p.Desconto.ToString("#########0.00")}|{p.Outros.ToString("#########0.00")}|");
                        }
                    }
                    return registros;
                }
            }
        }
    }
}
