using DRAMEREL.Domain.ControleMarketPlace.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;

/// <summary>
/// A marketplace account: which marketplace, its credentials, fees and the account groups that
/// receive freight and commission. Mapped from the MarketPlace entity and to
/// InserirMarketPlaceCommand and AtualizarMarketPlaceCommand.
/// </summary>
public class MarketPlaceViewModel
{
    public Guid Id { get; set; }
    public Guid PessoaId { get; set; }
    public EMarketPlace MarketPlace { get; set; }
    public string NomeConta { get; set; }
    public string IdAplicativo { get; set; }
    public string Token { get; set; }
    public decimal TaxaUnitaria { get; set; }
    public decimal Comissao { get; set; }
    public bool DesconsiderarTaxaQuandoInformadoFrete { get; set; }
    public int MediaDiasRecebivel { get; set; }
    public Guid FreteContaGrupoId { get; set; }
    public Guid ComissaoContaGrupoId { get; set; }
    public DateTime? DataUltimaVenda { get; set; }
}
