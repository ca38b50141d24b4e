/*
 * Labels product history entries by kind, numbered from 1, each carrying an uppercase display
 * Description.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DRAMEREL.Domain.Cadastros.Enums;

public enum EProdutoHistoricoTipo
{
    [Description("VENDA")]
    Venda = 1,
    [Description("COMPRA")]
    Compra = 2,
    [Description("MOVIMENTAÇÃO")]
    Movimentacao = 3,
}
