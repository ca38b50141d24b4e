/*
 * Event variant of the base command. It adds the event type and text, which the handler stores in
 * a ManifestacaoEvento tied to a newly created Manifestacao.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands
{
    public class ManifestacaoEventoCommand : ManifestacaoCommand
    {
        public ManifestacaoEventoCommand(long nsu, string chaveAcesso, DateTime dataEmissao, DateTime dataAutorizaco, EFiscalTipoOperacao tipoNota, bool compraLancada, string tipoEvento, string texto, byte empresaId) : base(nsu, chaveAcesso, dataEmissao, dataAutorizaco, tipoNota, compraLancada, empresaId)
        {
            TipoEvento = tipoEvento;
            Texto = texto;
        }

        public string TipoEvento { get; private set; }
        public string Texto { get; private set; }
    }
}
