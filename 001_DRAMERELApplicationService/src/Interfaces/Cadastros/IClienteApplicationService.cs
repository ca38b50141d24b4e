/*
 * Contract for the client service, with view-model based insert, update, delete and merge, and
 * lookups by Guid or by a cpfCnpj string. Text searches return domain ClienteBuscarCommand objects
 * rather than view models, and a report method returns a filtered List of
 * RelatorioClienteViewModel.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes;
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IClienteApplicationService
    {
        ClienteViewModel RecuperarPorId(Guid id);
        ClienteViewModel RecuperarCpfCnpj(string cpfCnpj);
        void Inserir(ClienteViewModel clienteViewModel);
        void Atualizar(ClienteViewModel clienteViewModel);
        void Eliminar(ClienteViewModel clienteViewModel);
        void Unificar(ClienteUnificacaoViewModel unificacao);
        IEnumerable<ClienteBuscarCommand> ProcurarPorTexto(string texto);
        /// <summary>
        /// Overload of the text search that also takes a ClienteProcuraFiltroViewModel to narrow
        /// the results.
        /// </summary>
        IEnumerable<ClienteBuscarCommand> ProcurarPorTexto(string texto, ClienteProcuraFiltroViewModel filtro);
        ClienteBuscarCommand ProcurarPorId(Guid id);
        void Eliminar(Guid id);
        List<RelatorioClienteViewModel> RelatorioClientes(RelatorioClienteFiltroViewModel filtro);
    }
}
