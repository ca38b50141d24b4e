/*
 * Declares Manifestacao storage and queries: a filtered listing into view commands, the last Nsu
 * per company as a long, and bulk removal through EliminarTodas. A separate
 * ManifestacaoUltimoStatus record is looked up by an access key string and then inserted or
 * updated.
 */
using DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands;
using DRAMEREL.Domain.Manifesto.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Manifesto.Repositories;

public interface IManifestacaoRepository
{
    void Inserir(Manifestacao manifestacao);
    void Eliminar(Manifestacao manifestacao);
    void Atualizar(Manifestacao manifestacao);
    Manifestacao RecuperarPorId(Guid id);
    ICollection<ManifestacaoViewCommand> RecuperarManifestacoes(ManifestacaoFiltroCommand filtro);
    long RetornarUltimoNsu(byte empresaId);
    void EliminarTodas();
    ManifestacaoUltimoStatus RecuperarManifestacaoUltimoStatusPorChaveAcesso(string chaveAcesso);
    void InserirManifestacaoUltimoStatus(ManifestacaoUltimoStatus manifestacao);
    void AtualizarManifestacaoStatus(ManifestacaoUltimoStatus manifestacao);
}
