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

    public void FecharBalanco(Guid balancoId);

    public void ConcluirBalanco(Guid balancoId);

    /// <summary>
    /// Takes no argument: it reads the open count of the logged-in company, or null when there is none.
    /// </summary>
    public BalancoConferenciaViewModel Conferencia();
}
