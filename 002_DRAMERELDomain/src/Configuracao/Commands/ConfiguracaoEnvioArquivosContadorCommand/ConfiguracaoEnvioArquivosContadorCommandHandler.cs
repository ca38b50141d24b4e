/*
 * Handles the accountant-file settings update as an upsert. It builds a new settings entity from
 * the command and validates it. It then inserts the entity when no configuration exists for that
 * EmpresaId and updates it otherwise. Validation errors are raised as domain notifications through
 * the CommandHandler base and stop the flow before the repository is touched. A failed Commit
 * triggers Rollback, and nothing is raised on success.
 */
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Configuracao.Events;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Configuracao.Commands.ConfiguracaoEnvioArquivosContadorCommand
{
    public class ConfiguracaoEnvioArquivosContadorCommandHandler :
        CommandHandler,
        IHandler<AtualizarConfiguracaoEnvioArquivosContadorCommand>
    {
        /// <summary>
        /// Repository used both to look up the existing configuration for a company and to write
        /// the new one.
        /// </summary>
        private IConfiguracaoEnvioArquivosContadorRepository _configuracaoEnvioArquivosContadorRepository;

        public ConfiguracaoEnvioArquivosContadorCommandHandler(
            IConfiguracaoEnvioArquivosContadorRepository configuracaoEnvioArquivosContadorRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications
        ) : base(uow, bus, notifications)
        {
            _configuracaoEnvioArquivosContadorRepository = configuracaoEnvioArquivosContadorRepository;
        }

        public void Handle(AtualizarConfiguracaoEnvioArquivosContadorCommand message)
        {
            var config = new ConfiguracaoEnvioArquivosContador(message.EmpresaId, message.EmailDestinatario, message.XmlCompras, message.XmlNFes, message.XmlNFCes, message.XmlCFeSat, message.SpedFiscal, message.SpedFiscalEstoqueMensal, message.SpedContribuicoes, message.RelatorioPosicaoEstoque, message.RelatorioLucratividade, message.RelatorioProdutosVendidosPorTributo, message.ResumoLmc);

            if (!Validar(config))
                return;

            // Only the null check matters here. The loaded record is discarded, and the freshly
            // built entity is what Atualizar receives, so every stored field is overwritten from
            // the command.
            if (_configuracaoEnvioArquivosContadorRepository.ObterConfiguracaoPorEmpresaId(message.EmpresaId) == null)
                _configuracaoEnvioArquivosContadorRepository.Inserir(config);
            else
                _configuracaoEnvioArquivosContadorRepository.Atualizar(config);

            // Changes from Inserir or Atualizar are persisted through the unit of work's Commit.
            // On failure, Rollback is called instead.
            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Returns true when EhValido passes. Otherwise it forwards the entity's ValidationResult
        /// to NotificarValidacoesErro and returns false, so Handle returns without writing.
        /// </summary>
        private bool Validar(ConfiguracaoEnvioArquivosContador configuracao)
        {
            if (configuracao.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(configuracao.ValidationResult);

            return false;
        }
    }
}
