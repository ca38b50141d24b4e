/*
 * Contract for company records, keyed by byte ids rather than Guids. Alongside CRUD and searches
 * that return EmpresaBuscarCommand, it covers a per-company ConfiguracaoViewModel, a licence
 * string update, a logo update, and a last-send date for office files. It also exposes
 * parameterless bool checks for whether a company exists and for the marketplace, clinic and
 * service-order flags.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IEmpresaApplicationService
    {
        bool ExisteEmpresa();
        void Inserir(EmpresaViewModel empresa);
        void Atualizar(EmpresaViewModel empresa);
        /// <summary>
        /// Takes the company's byte id and a string, passed as jsonCriptografado, to store against
        /// that company.
        /// </summary>
        void AtualizarLicenca(byte empresaId, string jsonCriptografado);
        EmpresaViewModel RecuperarPorID(byte id);
        EmpresaBuscarCommand ProcurarPorId(byte id);
        List<EmpresaBuscarCommand> ProcurarPorTexto(string texto);
        List<EmpresaBuscarCommand> ObterRelacaoEmpresas();
        ConfiguracaoViewModel ObterConfiguracaoPorEmpresaId(byte empresaId);
        void AtualizarConfiguracoes(ConfiguracaoViewModel configuracao);
        /// <summary>
        /// The return type is a non-nullable DateTime, so callers always get a value and never
        /// null.
        /// </summary>
        DateTime ObterDataUltimoEnvioArquivosEscritorioPorEmpresaId(byte empresaId);
        /// <summary>
        /// Takes only the company id, so the date written is chosen by the implementation, not by
        /// the caller.
        /// </summary>
        void AtualizarDataUltimoEnvioArquivosEscritorio(byte empresaId);
        bool TemControleMarketplace();
        void AtualizarLogotipo(AtualizarLogotipoEmpresaViewModel atualizarLogotipoEmpresaViewModel);
        bool TemControleClinica();
        bool TemControleOrdemServico();
    }
}
