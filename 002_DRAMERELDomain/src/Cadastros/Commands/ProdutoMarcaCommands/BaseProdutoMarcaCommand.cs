namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;

using DRAMEREL.Domain.Core.Commands;
using System;
/// <summary>
/// Setters are protected so only derived commands assign the values.
/// </summary>
public abstract class BaseProdutoMarcaCommand : Command
{
    public Guid Id { get; protected set; }
    public string NomeMarca { get; protected set; }
}
