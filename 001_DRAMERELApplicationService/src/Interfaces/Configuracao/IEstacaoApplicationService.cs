/*
 * Declares the Estacao contract, which uses EstacaoViewModel for maintenance and the domain
 * EstacaoBuscarCommand for searches, and maps a station name to a LoginViewModel or a default id.
 */
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Login;
using DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Configuracao
{
    public interface IEstacaoApplicationService
    {
        EstacaoViewModel RecuperarPorId(Guid id);

        void Inserir(EstacaoViewModel estacao);

        void Atualizar(EstacaoViewModel estacao);

        /// <summary>
        /// Remover has two overloads: this one takes the whole EstacaoViewModel, and the other
        /// takes only a Guid.
        /// </summary>
        void Remover(EstacaoViewModel estacao);

        LoginViewModel LoginPadraoEstacao(string nomeEstacao);

        IEnumerable<EstacaoBuscarCommand> ProcurarPorTexto(string texto);

        EstacaoBuscarCommand ProcurarPorId(Guid id);
        void Remover(Guid id);

        /// <summary>
        /// The nullable Guid lets the method return null instead of an id for the given name.
        /// </summary>
        Guid? EstacaoUsuarioDefaultId(string nomeEstacao);

        /// <summary>
        /// Takes a station Guid, a byte company id and a serial number string.
        /// </summary>
        void AtualizarCertificado(Guid estacaoId, byte empresaId, string serialNumber);
    }
}
