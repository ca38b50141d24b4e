namespace DRAMEREL.ApplicationService.ViewModels.Pedido.Enums;

/// <summary>
/// Declares the reasons a sale may need release, numbered 1 to 3, so a zero value names none.
/// </summary>
public enum EVendaLiberacao
{
    LimiteCliente = 1,
    LimiteVenda = 2,
    CarenciaVencimento = 3
}
