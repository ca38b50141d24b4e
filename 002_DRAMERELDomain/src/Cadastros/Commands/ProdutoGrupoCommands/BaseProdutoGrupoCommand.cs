/*
 * Holds the product-group fields that the insert and update commands both fill in their
 * constructors. The setters are protected, so only derived commands assign the values, and this
 * class adds no validation.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;

using System;
using DRAMEREL.Domain.Core.Commands;


public class BaseProdutoGrupoCommand : Command
{
    public Guid Id { get; protected set; }
    public string NomeGrupo { get; protected set; }
    public bool PermiteLancarTotal { get; protected set; }
    public bool EditaPreco { get; protected set; }
    public bool Favorito { get; protected set; }
    public bool ReceitaOptica { get; protected set; }
    public bool ObservacaoItem { get; protected set; }
    /// <summary>
    /// This id is nullable, so a group can be sent without any parent id.
    /// </summary>
    public Guid? ProdutoGrupoPaiId { get; protected set; }
    public decimal PorcentagemDescontoMaximo { get; protected set; }
    public decimal PorcentagemComissao { get; protected set; }
    public byte[] Imagem { get; protected set; }
}
