/*
 * Command carrying a report layout's id, type, description and REPX content for an update.
 * LayoutRelatorioCommandHandler builds a new LayoutRelatorio from these values and validates it
 * before storing.
 */
using DRAMEREL.Domain.Configuracao.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Configuracao.Commands.LayoutRelatorioCommands
{
    public class AtualizarLayoutRelatorioCommand : Command
    {
        public AtualizarLayoutRelatorioCommand(Guid id, ETipoLayoutRelatorio tipo, String descricao, String rEPX)
        {
            Id = id;
            Tipo = tipo;
            Descricao = descricao;
            REPX = rEPX;
        }

        public Guid Id { get; private set; }
        public ETipoLayoutRelatorio Tipo { get; private set; }
        public String Descricao { get; private set; }
        public String REPX { get; private set; }
    }
}
