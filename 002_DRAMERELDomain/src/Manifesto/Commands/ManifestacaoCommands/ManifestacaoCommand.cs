/*
 * Shared base for the note and event commands, holding the fields that the handler copies
 * one-to-one into a new Manifestacao entity. The constructor sets every value once, and nothing
 * outside can change them.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands
{
    public class ManifestacaoCommand : Command
    {
        /// <summary>
        /// The dataAutorizaco argument fills DataAutorizaco here and DataAutorizacao on the entity.
        /// </summary>
        public ManifestacaoCommand(long nsu, string chaveAcesso, DateTime dataEmissao, DateTime dataAutorizaco, EFiscalTipoOperacao tipoNota, bool compraLancada, byte empresaId)
        {
            Nsu = nsu;
            ChaveAcesso = chaveAcesso;
            DataEmissao = dataEmissao;
            DataAutorizaco = dataAutorizaco;
            TipoNota = tipoNota;
            CompraLancada = compraLancada;
            EmpresaId = empresaId;
        }

        public long Nsu { get; private set; }
        public string ChaveAcesso { get; private set; }
        public DateTime DataEmissao { get; private set; }
        public DateTime DataAutorizaco { get; private set; }
        public EFiscalTipoOperacao TipoNota { get; private set; }
        public bool CompraLancada { get; private set; }
        public byte EmpresaId { get; private set; }
    }
}
