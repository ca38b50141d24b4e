using DRAMEREL.Domain.Pedido.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// An operation on an existing order ticket (items added, reversed or sold). UsuarioId and
/// EmpresaId must have values when it is sent.
/// </summary>
public class ComandaOperacaoViewModel
{
    public Guid ComandaId { get; set; }

    public Guid? UsuarioId { get; set; }

    public byte? EmpresaId { get; set; }

    public EComandaOperacao Operacao { get; set; }

    public List<ComandaOperacaoItemViewModel> Itens { get; set; } = new List<ComandaOperacaoItemViewModel>();
}
