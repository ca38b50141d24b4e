/*
 * Carries the values for inserting a product group and fills every inherited property once, in the
 * same way as the update command.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;

using System;

public class InserirProdutoGrupoCommand : BaseProdutoGrupoCommand
{
    public InserirProdutoGrupoCommand(Guid id, string nomeGrupo, bool permiteLancarTotal, bool editaPreco, bool favorito,
        bool receitaOptica, Guid? produtoGrupoId, decimal porcentagemDescontoMaximo, decimal porcentagemComissao,
        byte[] imagem, bool observacaoItem)
    {
        Id = id;
        NomeGrupo = nomeGrupo;
        PermiteLancarTotal = permiteLancarTotal;
        EditaPreco = editaPreco;
        Favorito = favorito;
        ReceitaOptica = receitaOptica;
        // The constructor parameter is named produtoGrupoId, but its value is stored as the parent
        // group id.
        ProdutoGrupoPaiId = produtoGrupoId;
        PorcentagemDescontoMaximo = porcentagemDescontoMaximo;
        PorcentagemComissao = porcentagemComissao;
        Imagem = imagem;
        ObservacaoItem = observacaoItem;
    }
}
