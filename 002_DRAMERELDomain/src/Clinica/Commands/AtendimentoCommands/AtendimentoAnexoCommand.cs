/*
 * Carries one attachment: its id, raw file bytes and file name. On update the handler matches the
 * id to tell existing attachments from new ones.
 */
using System;

namespace DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;

public class AtendimentoAnexoCommand
{
    public AtendimentoAnexoCommand(Guid id, byte[] buffer, string nomeArquivo)
    {
        Id = id;
        Buffer = buffer;
        NomeArquivo = nomeArquivo;
    }

    public Guid Id { get; private set; }
    public byte[] Buffer { get; private set; }
    public string NomeArquivo { get; private set; }
}
