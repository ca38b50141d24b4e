/*
 * Optical prescription attached to a sale. It holds the doctor, the date, per-eye values for near
 * and far vision, the addition, two glasses flags and the tint choice.
 */
using DRAMEREL.Domain.Pedido.Enums;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

public class VendaReceitaOpticaViewModel
{
    public Guid MedicoId { get; set; }

    /// <summary>
    /// Nullable, so a prescription can be left without a date; shown as day/month/year.
    /// </summary>
    [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
    public DateTime? DataReceita { get; set; }

    /// <summary>
    /// Near-vision values for the right eye. Every lens measure is kept as free text, so no numeric
    /// format or range is enforced here.
    /// </summary>
    public string? PertoDireitoEsferico { get; set; }

    public string? PertoDireitoCilindrico { get; set; }

    public string? PertoDireitoEixo { get; set; }

    public string? PertoDireitoDP { get; set; }

    public string? PertoEsquerdoEsferico { get; set; }

    public string? PertoEsquerdoCilindrico { get; set; }

    public string? PertoEsquerdoEixo { get; set; }

    public string? PertoEsquerdoDP { get; set; }

    /// <summary>
    /// The far-vision block mirrors the near-vision one, with four values for each eye.
    /// </summary>
    public string? LongeDireitoEsferico { get; set; }

    public string? LongeDireitoCilindrico { get; set; }

    public string? LongeDireitoEixo { get; set; }

    public string? LongeDireitoDP { get; set; }

    public string? LongeEsquerdoEsferico { get; set; }

    public string? LongeEsquerdoCilindrico { get; set; }

    public string? LongeEsquerdoEixo { get; set; }

    public string? LongeEsquerdoDP { get; set; }

    public string? Adicao { get; set; }

    public string? Observacao { get; set; }

    public bool OculosUso { get; set; }

    public bool DeixouOculos { get; set; }

    /// <summary>
    /// A non-nullable enum, so it holds the enum's zero value when never set. ColoracaoObservacao
    /// keeps free text about the tint.
    /// </summary>
    public EColoracaoOculosReceita Coloracao { get; set; }

    public string? ColoracaoObservacao { get; set; }  
}
