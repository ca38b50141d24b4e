using DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceConsultaCommand;
using DRAMEREL.Domain.ControleMarketPlace.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleMarketPlace.Repositories;

/// <summary>
/// Storage for marketplace accounts and the query of the sales made through them.
/// </summary>
public interface IMarketPlaceRepository
{
    void Inserir(MarketPlace marketPlace);
    void Atualizar(MarketPlace marketPlace);
    void Eliminar(MarketPlace marketPlace);
    MarketPlace RecuperarPorId(Guid id);
    IEnumerable<MarketPlace> ProcurarPorNome(string nome);
    IEnumerable<VendaMarketPlaceConsultaCommand> Consultar(VendaMarketPlaceConsultaFiltroCommand filtro);
}
