/*
 * One group of transported volumes on a Fiscal: quantity, kind, brand, numbering, and gross and
 * net weight, with its seals held in Lacres. Like FiscalTransportadoraVolumeLacre, it has no
 * parameterless constructor.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.ControleFiscal.Entities;

public class FiscalTransportadoraVolume : Entity
{
    public FiscalTransportadoraVolume(Guid id, Guid fiscalId, int quantidade, string especie, string marca, string numeracao, decimal pesoBruto, decimal pesoLiquido)
    {
        Id = id;
        FiscalId = fiscalId;
        Quantidade = quantidade;
        Especie = especie;
        Marca = marca;
        Numeracao = numeracao;
        PesoBruto = pesoBruto;
        PesoLiquido = pesoLiquido;
    }

    public Guid FiscalId { get; private set; }
    public int Quantidade { get; private set; }
    public string Especie { get; private set; }
    public string Marca { get; private set; }
    public string Numeracao { get; private set; }
    public decimal PesoBruto { get; private set; }
    public decimal PesoLiquido { get; private set; }

    public virtual Fiscal? Fiscal { get; set; }
    /// <summary>
    /// Not created by the constructor, so a collection must be assigned before
    /// FiscalTransportadoraVolumeLacre items are added through it.
    /// </summary>
    public virtual ICollection<FiscalTransportadoraVolumeLacre> Lacres { get; set; }
}
