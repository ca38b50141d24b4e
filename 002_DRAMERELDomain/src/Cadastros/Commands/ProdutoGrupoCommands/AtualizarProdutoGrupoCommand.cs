/*
 * Carries the values for updating a product group and fills every inherited property from its
 * constructor arguments. The base class has protected setters, so the command cannot be changed
 * from outside after it is built.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;

using System;

public class AtualizarProdutoGrupoCommand : BaseProdutoGrupoCommand
{
    public AtualizarProdutoGrupoCommand(Guid id, string nomeGrupo, bool permiteLancarTotal, bool editaPreco, bool favorito,
        bool receitaOptica, Guid? produtoGrupoPaiId, decimal porcentagemDescontoMaximo, decimal porcentagemComissao, byte[] imagem, bool observacaoItem)
    {
        Id = id;
        NomeGrupo = nomeGrupo;
        PermiteLancarTotal = permiteLancarTotal;
        EditaPreco = editaPreco;
        Favorito = favorito;
        ReceitaOptica = receitaOptica;
        // A null parent id is stored exactly as it is passed in.
        ProdutoGrupoPaiId = produtoGrupoPaiId;
        PorcentagemDescontoMaximo = porcentagemDescontoMaximo;
        PorcentagemComissao = porcentagemComissao;
        Imagem = imagem;
        ObservacaoItem = observacaoItem;
    }
}
