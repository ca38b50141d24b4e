namespace DRAMEREL.ApplicationService.ViewModels.Pedido.Enums;

/// <summary>
/// Declares the sale price kind, Vista 1 and Prazo 2; a zero value matches neither.
/// </summary>
public enum EVendaTipoPreco
{
    Vista = 1,
    Prazo = 2,
}
