/*
 * Carries the values for updating a product's extra-information record: an id, a numeric code, a
 * description, an observation and five separate text lines. Each value is set once in the
 * constructor.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoExtraCommand;

using DRAMEREL.Domain.Core.Commands;

public class AtualizarProdutoInformacaoExtraCommand : Command
{
    public AtualizarProdutoInformacaoExtraCommand(Guid id, int codigoExtra, string descricao, string observacao,
        string linha1, string linha2, string linha3, string linha4, string linha5)
    {
        Id = id;
        CodigoExtra = codigoExtra;
        Descricao = descricao;
        Observacao = observacao;
        Linha1 = linha1;
        Linha2 = linha2;
        Linha3 = linha3;
        Linha4 = linha4;
        Linha5 = linha5;
    }

    /// <summary>
    /// The handler builds a new entity from every property, so unchanged fields must be sent as
    /// well.
    /// </summary>
    public Guid Id { get; private set; }
    public int CodigoExtra { get; private set; }
    public string Descricao { get; private set; }
    public string Observacao { get; private set; }
    public string Linha1 { get; private set; }
    public string Linha2 { get; private set; }
    public string Linha3 { get; private set; }
    public string Linha4 { get; private set; }
    public string Linha5 { get; private set; }
}
