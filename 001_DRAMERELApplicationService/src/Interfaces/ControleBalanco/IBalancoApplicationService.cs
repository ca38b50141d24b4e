using DRAMEREL.ApplicationService.ViewModels.ControleBalanco;

namespace DRAMEREL.ApplicationService.Interfaces.ControleBalanco;

/// <summary>
/// Contract for stock counts, built up from count, section, tally and operation.
/// </summary>
public interface IBalancoApplicationService
{
    public void InserirBalanco(BalancoViewModel balanco);

    public void InserirSecao(BalancoSecaoViewModel secao);

    public void InserirContagem(BalancoSecaoContagemViewModel secao);

    public void InserirContagemOperacao(BalancoSecaoContagemOperacaoViewModel operacao);

    /// <summary>
    /// Takes no argument, so it is not scoped by count or company.
    /// </summary>
    public BalancoConferenciaViewModel Conferencia();
}
