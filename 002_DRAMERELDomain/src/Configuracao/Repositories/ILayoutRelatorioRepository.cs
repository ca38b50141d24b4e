/*
 * Persistence contract for report layouts: create, update, delete, fetch by Guid, list every
 * layout of one ETipoLayoutRelatorio kind, and search by description.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Configuracao.Enums;

namespace DRAMEREL.Domain.Configuracao.Repositories
{
    public interface ILayoutRelatorioRepository
    {
        void Inserir(LayoutRelatorio layoutRelatorio);
        void Atualizar(LayoutRelatorio layoutRelatorio);
        void Eliminar(LayoutRelatorio layoutRelatorio);
        LayoutRelatorio RecuperarPorId(Guid id);
        List<LayoutRelatorio> RecuperarPorTipoLayoutRelatorio(ETipoLayoutRelatorio tipo);
        List<LayoutRelatorio> ProcurarPorDescricao(string descricao);
    }
}
