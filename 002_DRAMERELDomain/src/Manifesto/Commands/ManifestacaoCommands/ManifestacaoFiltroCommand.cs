/*
 * Search criteria for listing manifestations: the purchase-launched flag, an optional date range,
 * supplier, status, note number and company. All values are fixed at construction.
 */
using DRAMEREL.Domain.Manifesto.Enums;
using System;

namespace DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands
{
    public class ManifestacaoFiltroCommand
    {
        protected ManifestacaoFiltroCommand() { }

        public ManifestacaoFiltroCommand(bool compraLancada, DateTime? dataInicial, DateTime? dataFinal, string fornecedor, EManifestoStatusDocumento statusManifestacao, string numeroNota, byte empresaId)
        {
            CompraLancada = compraLancada;
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            Fornecedor = fornecedor;
            SituacaoManifesto = statusManifestacao;
            NumeroNota = numeroNota;
            EmpresaId = empresaId;
        }

        public bool CompraLancada { get; private set; }
        public DateTime? DataInicial { get; private set; }
        public DateTime? DataFinal { get; private set; }
        public string Fornecedor { get; private set; }
        /// <summary>
        /// The property is nullable, yet the public constructor always assigns it; only the
        /// protected parameterless constructor leaves it null.
        /// </summary>
        public EManifestoStatusDocumento? SituacaoManifesto { get; private set; }
        public string NumeroNota { get; private set; }
        public byte EmpresaId { get; private set; }
    }
}
