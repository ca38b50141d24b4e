using System.ComponentModel;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra.Enums;

/// <summary>
/// Declares two sale price update modes from 1, with Description texts for display; a zero value
/// matches no member.
/// </summary>
public enum EAtualizacaoPrecoVenda
{
    [Description("MANTER LUCRO")]
    ManterLucro = 1,
    [Description("MANTER PREÇO DE VENDA")]
    ManterPrecoVenda = 2,
}
