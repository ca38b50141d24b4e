using System;
using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Receitas;

namespace DRAMEREL.ApplicationService.Interfaces.Receitas;

/// <summary>
/// Declares create and delete for desossa entries, keyed by lancamentoId, and full CRUD for desossa
/// pieces, keyed by Guid id, plus a filtered query.
/// </summary>
public interface IDesossaApplicationService
{
    void InserirDesossa(DesossaViewModel desossa);
    void EliminarDesossa(Guid lancamentoId);

    void InserirDesossaPeca(DesossaPecaViewModel desossaPeca);
    void EliminarDesossaPeca(Guid id);

    List<DesossaConsultaViewModel> ConsultarDesossa(DesossaConsultaFiltroViewModel filtro);
    /// <summary>
    /// Pieces are searched by name text, not by id.
    /// </summary>
    List<DesossaPecaViewModel> RecuperarDesossaPecas(string nomePeca);
    /// <summary>
    /// The explicit public modifier changes nothing, since interface members are public by default.
    /// </summary>
    public void AtualizarDesossaPeca(DesossaPecaViewModel desossaPeca);
    DesossaViewModel RecuperarDesossaPorLancamentoId(Guid lancamentoId);
    DesossaPecaViewModel RecuperarDesossaPecaPorId(Guid id);
}
