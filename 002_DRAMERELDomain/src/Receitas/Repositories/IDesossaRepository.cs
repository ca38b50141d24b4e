/*
 * Declares persistence for DesossaPeca pieces and their cuts, for Desossa records found by
 * lancamento id, and a filtered query. Inserir is overloaded, so the argument type decides whether
 * a piece or a record is stored.
 */
using DRAMEREL.Domain.Receitas.Commands.DesossaCommands;
using DRAMEREL.Domain.Receitas.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Receitas.Repositories;

public interface IDesossaRepository
{
    void Inserir(DesossaPeca desossaPeca);
    void Atualizar(DesossaPeca desossaPeca);
    DesossaPeca RecuperarPorId(Guid id);
    IEnumerable<DesossaPeca> RecuperarPorNomePeca(string nomePeca);
    void Inserir(Desossa desossa);
    Desossa RecuperarPorLancamentoId(Guid lancamentoId);
    void EliminarDesossa(Desossa desossa);
    void EliminarCorte(DesossaPecaCorte corte);
    void AtualizarCorte(DesossaPecaCorte corte);
    void InserirCorte(DesossaPecaCorte desossaPecaCorte);
    List<DesossaConsultaViewCommand> ConsultarDessosa(DesossaConsultaFiltroCommand desossaConsultaFiltroCommand);
}
