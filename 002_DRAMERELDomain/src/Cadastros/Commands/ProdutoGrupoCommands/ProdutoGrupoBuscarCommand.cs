/*
 * Holds a group's id, name and image without deriving from Command. Only Imagem can be reassigned
 * after construction.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;

using System;

public class ProdutoGrupoBuscarCommand
{
    public ProdutoGrupoBuscarCommand(Guid id, string nomeGrupo, byte[] imagem)
    {
        Id = id;
        NomeGrupo = nomeGrupo;
        Imagem = imagem;
    }
    public Guid Id { get; private set; }
    public string NomeGrupo { get; private set; }
    public byte[] Imagem { get; set; }
}
