/*
 * Holds one nozzle's link to a product id and a tank number, and renders it as a pipe-delimited
 * 1370 record line.
 */
using System;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedLmcBombaBico
    {
        public SpedLmcBombaBico(string numeroBico, Guid produtoId, string numeroTanque)
        {
            NumeroBico = numeroBico;
            ProdutoId = produtoId;
            NumeroTanque = numeroTanque;
        }

        public string NumeroBico { get; set; }
        public Guid ProdutoId { get; set; }
        public string NumeroTanque { get; set; }

        /// <summary>
        /// ProdutoId is written in the Guid's default hyphenated form, and null strings become
        /// empty fields.
        /// </summary>
        public string Registro1370 => $"|1370|{NumeroBico}|{ProdutoId}|{NumeroTanque}|";
    }
}
