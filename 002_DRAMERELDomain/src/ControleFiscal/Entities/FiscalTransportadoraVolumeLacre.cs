/*
 * One seal string on a FiscalTransportadoraVolume. It declares its own Id instead of inheriting
 * Entity, and it links to its volume through FiscalTransportadoraVolumeId and the Volume
 * navigation.
 */
namespace DRAMEREL.Domain.ControleFiscal.Entities;
public class FiscalTransportadoraVolumeLacre
{
    public FiscalTransportadoraVolumeLacre(Guid id, Guid fiscalTransportadoraVolumeId, string lacre)
    {
        Id = id;
        FiscalTransportadoraVolumeId = fiscalTransportadoraVolumeId;
        Lacre = lacre;
    }

    public Guid Id { get; private set; }
    public Guid FiscalTransportadoraVolumeId { get; private set; }
    public string Lacre { get; private set; }
    public virtual FiscalTransportadoraVolume Volume { get; set; }
}
