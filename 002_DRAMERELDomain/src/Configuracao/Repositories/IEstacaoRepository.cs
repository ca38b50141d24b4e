/*
 * Persistence contract for workstations and their certificate records for each company. Stations
 * can be listed, fetched by Guid or name, searched as EstacaoBuscarCommand rows and deleted by
 * Guid only. The certificate record is keyed by station Guid plus byte company id and has separate
 * insert and update calls.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands;
using DRAMEREL.Domain.Configuracao.Entities;

namespace DRAMEREL.Domain.Configuracao.Repositories
{
    public interface IEstacaoRepository
    {
        IEnumerable<Estacao> RecuperarTodos();
        Estacao RecuperarPorId(Guid id);
        Estacao RecuperarPorNome(string nome);
        void Inserir(Estacao estacao);
        void Atualizar(Estacao estacao);
        void Eliminar(Guid id);
        IEnumerable<EstacaoBuscarCommand> ProcurarPorTexto(string nome);
        EstacaoBuscarCommand ProcurarPorId(Guid id);
        EstacaoCertificadoEmpresa RecuperarCertificadoPorEstacaoEmpresa(Guid id, byte empresaId);
        void AtualizarCertificado(EstacaoCertificadoEmpresa estacaoCertificadoEmpresa);
        void InserirCertificado(EstacaoCertificadoEmpresa estacaoCertificadoEmpresa);
    }
}
