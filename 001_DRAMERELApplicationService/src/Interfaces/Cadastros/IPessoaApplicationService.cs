/*
 * Contract for Pessoa records: view-model CRUD, lookup by Guid or cpfCnpj, and searches that
 * return PessoaBuscarViewModel instead of domain commands.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IPessoaApplicationService
    {
        PessoaViewModel RecuperarPorId(Guid id);
        PessoaViewModel RecuperarCpfCnpj(string cpfCnpj);
        void Inserir(PessoaViewModel pessoa);
        void Atualizar(PessoaViewModel pessoa);
        void Eliminar(PessoaViewModel pessoa);
        IEnumerable<PessoaBuscarViewModel> ProcurarPorTexto(string texto);
        PessoaBuscarViewModel ProcurarPorId(Guid id);
        /// <summary>
        /// Looks up the person by a client Guid rather than by the person's own id.
        /// </summary>
        PessoaBuscarViewModel ProcurarPorClienteId(Guid clienteId);
        void Eliminar(Guid id);
    }
}
