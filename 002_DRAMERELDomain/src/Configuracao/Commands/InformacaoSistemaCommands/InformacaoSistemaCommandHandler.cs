/*
 * Records the running executable's version in one stored row and keeps the database schema in
 * step. Each call first checks migrations and then loads the stored record. If there is no record,
 * one is inserted with id 1. An equal version ends the call. A different version is compared
 * numerically, reported if it is older than the stored one, and then written. Changes go through
 * the base handler's Commit, and a failed commit is rolled back.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using System;
using System.Linq;

namespace DRAMEREL.Domain.Configuracao.Commands.InformacaoSistemaCommands
{
    public class InformacaoSistemaCommandHandler : CommandHandler
        , IHandler<AtualizarInformacaoSistemaCommand>
    {
        IInformacaoSistemaRepository _informacaoSistemaRepository;
        IMigrationRepository _migrationRepository;
        IBus _bus;

        public InformacaoSistemaCommandHandler(IMigrationRepository migrationRepository, IInformacaoSistemaRepository informacaoSistemaRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _migrationRepository = migrationRepository;
            _informacaoSistemaRepository = informacaoSistemaRepository;
            _bus = bus;
        }

        public void Handle(AtualizarInformacaoSistemaCommand message)
        {
            ChecarMigrations();

            var informacao = _informacaoSistemaRepository.Recuperar();

            // Returning early on an equal version skips the commit, so an unchanged version writes
            // nothing.
            if (informacao != null && informacao.VersaoExe == message.VersaoExe)
                return;

            if (informacao == null)
            {
                _informacaoSistemaRepository.Inserir(new InformacaoSistema(1, message.VersaoExe));
            }
            else
            {
                var versaoWeb = VersaoString(message.VersaoExe);
                var versaoMatriz = VersaoString(informacao.VersaoExe);

                // The digit strings from VersaoString compare as numbers: "2.10" gives
                // 000002000010, which is above 000002000009 from "2.9".
                if (decimal.Parse(versaoWeb) < decimal.Parse(versaoMatriz))
                {
                    _bus.RaiseEvent(new DomainNotification("VersaoExe",
                            "A versão do sistema está desatualizada! Atualize o seu sistema."));
                }

                // The notification does not stop this step; the incoming version replaces the
                // stored one either way.
                _informacaoSistemaRepository.Atualizar(new InformacaoSistema(1, message.VersaoExe));
            }

            if (!Commit())
                Rollback();
        }

        private void ChecarMigrations()
        {
            var countMigrations = _migrationRepository.GetMigrations().Count();
            var countAplicatedMigrations = _migrationRepository.GetAppliedMigrations().Count();

            // More applied migrations than known ones means the database is ahead of this build,
            // so a notification is raised and nothing is migrated.
            if (countMigrations < countAplicatedMigrations)
            {
                _bus.RaiseEvent(new DomainNotification("Banco", "A versão do banco de dados está desatualiza, atualize o sistema neste computador."));
            }else if (_migrationRepository.GetPendingMigrations().Any())
            {
                _migrationRepository.Migrate();
            }
        }

        private string VersaoString(string versao)
        {
            string resultado = "";
            string[] versoes = versao.Split('.', StringSplitOptions.None);

            // Each dot-separated part must parse as an int or int.Parse throws, and each is padded
            // to six digits: "1.2.3" yields 000001000002000003.
            for (int i = 0; i <= versoes.Count() - 1; i++)
                resultado += int.Parse(versoes[i]).ToString("000000");

            return resultado;
        }
    }
}
