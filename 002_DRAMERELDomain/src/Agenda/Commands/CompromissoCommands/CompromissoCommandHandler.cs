/*
 * Turns appointment commands into persisted Compromisso entities: single inserts and updates with
 * an explicit start and end, deletions by id, and an inclusion command that can expand into a
 * weekly series. Each handler builds or loads the entity and validates it through
 * ValidarCompromisso, which forwards failures as notifications via the base class. It then calls
 * the repository and finally Commit, calling Rollback when Commit reports failure. Nothing reaches
 * the repository when validation fails, because the handler returns first. In the weekly case
 * every generated instance is queued on the repository, and one Commit at the end covers the whole
 * series.
 */
using DRAMEREL.Domain.Agenda.Entities;
using DRAMEREL.Domain.Agenda.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using System;

namespace DRAMEREL.Domain.Agenda.Commands.CompromissoCommands
{
    public class CompromissoCommandHandler : CommandHandlers.CommandHandler, IHandler<InserirCompromissoCommand>,
                                                IHandler<AtualizarCompromissoCommand>, IHandler<EliminarCompromissoCommand>,
                                                IHandler<CompromissoInclusaoCommand>
    {
        private readonly ICompromissoRepository _compromissoRepository;
        /// <summary>
        /// Used only to raise the missing-weekday notification in the inclusion handler.
        /// </summary>
        private readonly IBus _bus;

        public CompromissoCommandHandler(ICompromissoRepository compromissoRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _compromissoRepository = compromissoRepository;
            _bus = bus;
        }

        /// <summary>
        /// Takes the caller-supplied Id and dates as they are; a failed validation ends the handler
        /// here without touching the repository, the errors having already gone out as
        /// notifications.
        /// </summary>
        public void Handle(InserirCompromissoCommand message)
        {
            var compromisso = new Compromisso(message.Id, message.Assunto, message.Descricao, message.Endereco,
                                                        message.DataInicio, message.DataFim, message.CompromissoRecursoId, message.CompromissoTipoId);

            if (!ValidarCompromisso(compromisso))
            {
                return;
            }

            _compromissoRepository.Inserir(compromisso);

            // Commit reports success as a bool; on false, Rollback is called for the pending
            // insert.
            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Rebuilds the whole entity from the message instead of loading it, so every field,
        /// including dates and foreign keys, is replaced by the message values under the same Id.
        /// </summary>
        public void Handle(AtualizarCompromissoCommand message)
        {
            var compromisso = new Compromisso(message.Id, message.Assunto, message.Descricao, message.Endereco,
                                                       message.DataInicio, message.DataFim, message.CompromissoRecursoId, message.CompromissoTipoId);

            if (!ValidarCompromisso(compromisso))
            {
                return;
            }

            _compromissoRepository.Atualizar(compromisso);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Runs the entity's own validator; on failure each error is published through
        /// NotificarValidacoesErro, and false tells the caller to stop before any repository call.
        /// </summary>
        private bool ValidarCompromisso(Compromisso compromisso)
        {
            if (compromisso.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(compromisso.ValidationResult);
            return false;
        }

        /// <summary>
        /// Deletion loads by id first; an unknown id returns with no notification and no commit.
        /// </summary>
        public void Handle(EliminarCompromissoCommand message)
        {
            var commitment = _compromissoRepository.RecuperarPorId(message.Id);

            if (commitment is null)
            {
                return;
            }
            
            _compromissoRepository.Eliminar(commitment);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Creates either one appointment or a weekly series from a registration date, a daily time
        /// range and weekday flags.
        /// </summary>
        public void Handle(CompromissoInclusaoCommand message)
        {
            // Start and end join the date part of DataRegistro with the two time spans: a
            // DataRegistro at 14:30 with HoraInicio 09:00 and HoraFim 10:30 gives 09:00 to 10:30
            // on that same day, dropping the 14:30. The command has no Id, so a new Guid is
            // generated.
            var compromisso = new Compromisso(Guid.NewGuid(), message.Assunto, message.Descricao, message.Enderece,
                                                   message.DataRegistro.Date.Add(message.HoraInicio),
                                                   message.DataRegistro.Date.Add(message.HoraFim),
                                                   message.CompromissoRecursoId, message.CompromissoTipoId);

            // This validated instance is inserted only in the non-repeating branch; in the weekly
            // branch it acts as a gate, and the entries built in the loop are inserted without
            // being validated one by one.
            if (!ValidarCompromisso(compromisso))
            {
                return;
            }

            if (message.TipoRepeticao == Enums.ETipoRepeticao.NaoRepete)
            {
                AdicionarCompromisso(compromisso);
            }
            else
            {
                // Weekly mode needs at least one weekday flag; otherwise a DiaSemana notification
                // is raised and the method returns before Commit, so nothing is saved.
                if (!message.Domingo && !message.Segunda && !message.Terca && !message.Quarta && !message.Quinta && !message.Sexta && !message.Sabado)
                {
                    _bus.RaiseEvent(new DomainNotification("DiaSemana", "Informe o dia da semana que deseja registrar o compromisso"));
                    return;
                }

                // dataAtual starts at midnight of DataRegistro and moves forward one day per inner
                // iteration.
                DateTime dataAtual = message.DataRegistro.Date;

                // Each outer pass covers one week ending on Saturday, and its number x becomes the
                // week label in the description. The first week is partial, from DataRegistro to
                // Saturday; later ones run Sunday to Saturday. Example: DataRegistro on a
                // Wednesday, QuantidadeRepeticao 2, Monday and Thursday flagged gives week 1
                // Thursday only, then week 2 Monday and Thursday, three entries in all. A
                // QuantidadeRepeticao of zero or less skips the loop, inserting nothing while
                // still reaching Commit.
                for (int x = 1; x <= message.QuantidadeRepeticao; x++)
                {
                    bool fimSemana;

                    // A new entity with a fresh Guid is built for every day visited, but only days
                    // whose weekday flag is set reach the repository.
                    do
                    {
                        compromisso = new Compromisso(Guid.NewGuid(), message.Assunto, $"{x}º Semana - {message.Descricao}", message.Enderece,
                                                            dataAtual.Add(message.HoraInicio), dataAtual.Add(message.HoraFim),
                                                            message.CompromissoRecursoId, message.CompromissoTipoId);

                        switch (dataAtual.DayOfWeek)
                        {
                            case DayOfWeek.Sunday: if (message.Domingo) AdicionarCompromisso(compromisso); break;
                            case DayOfWeek.Monday: if (message.Segunda) AdicionarCompromisso(compromisso); break;
                            case DayOfWeek.Tuesday: if (message.Terca) AdicionarCompromisso(compromisso); break;
                            case DayOfWeek.Wednesday: if (message.Quarta) AdicionarCompromisso(compromisso); break;
                            case DayOfWeek.Thursday: if (message.Quinta) AdicionarCompromisso(compromisso); break;
                            case DayOfWeek.Friday: if (message.Sexta) AdicionarCompromisso(compromisso); break;
                            case DayOfWeek.Saturday: if (message.Sabado) AdicionarCompromisso(compromisso); break;
                        }

                        // The Saturday check is taken before advancing, so Saturday itself is
                        // processed and the next week begins on Sunday.
                        fimSemana = dataAtual.DayOfWeek == DayOfWeek.Saturday;
                        dataAtual = dataAtual.AddDays(1);
                    }
                    while (!fimSemana);
                }
            }

            // One commit covers either the single insert or every insert of the series.
            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Queues an insert on the repository; persistence waits for the caller's Commit.
        /// </summary>
        private void AdicionarCompromisso(Compromisso compromisso)
        {
            _compromissoRepository.Inserir(compromisso);
        }
    }

    /// <summary>
    /// Input for the inclusion handler: times of day instead of full dates, a repetition mode, one
    /// flag per weekday from Domingo (Sunday) to Sabado (Saturday) as mapped in the handler's
    /// switch, and the number of weeks to generate. It carries no Id; the handler assigns new ones.
    /// </summary>
    public class CompromissoInclusaoCommand : Command
    {
        public CompromissoInclusaoCommand(Guid compromissoRecursoId, Guid compromissoTipoId, string assunto, string descricao, string enderece, TimeSpan horaInicio, TimeSpan horaFim, Enums.ETipoRepeticao tipoRepeticao,
                                    DateTime dataRegistro, bool domingo, bool segunda, bool terca, bool quarta, bool quinta, bool sexta, bool sabado, int quantidadeRepeticao)
        {
            CompromissoRecursoId = compromissoRecursoId;
            CompromissoTipoId = compromissoTipoId;
            Assunto = assunto;
            Descricao = descricao;
            Enderece = enderece;
            HoraInicio = horaInicio;
            HoraFim = horaFim;
            TipoRepeticao = tipoRepeticao;
            DataRegistro = dataRegistro;
            Domingo = domingo;
            Segunda = segunda;
            Terca = terca;
            Quarta = quarta;
            Quinta = quinta;
            Sexta = sexta;
            Sabado = sabado;
            QuantidadeRepeticao = quantidadeRepeticao;
        }
        public Guid CompromissoRecursoId { get; private set; }
        public Guid CompromissoTipoId { get; private set; }

        public string Assunto { get; private set; }
        public string Descricao { get; private set; }
        public string Enderece { get; private set; }
        public TimeSpan HoraInicio { get; private set; }
        public TimeSpan HoraFim { get; private set; }
        public Enums.ETipoRepeticao TipoRepeticao { get; private set; }
        public DateTime DataRegistro { get; private set; }
        public bool Domingo { get; private set; }
        public bool Segunda { get; private set; }
        public bool Terca { get; private set; }
        public bool Quarta { get; private set; }
        public bool Quinta { get; private set; }
        public bool Sexta { get; private set; }
        public bool Sabado { get; private set; }
        public int QuantidadeRepeticao { get; private set; }
    }

    /// <summary>
    /// Carries a complete appointment with a caller-chosen Id and absolute start and end; the
    /// update command reuses it unchanged.
    /// </summary>
    public class InserirCompromissoCommand : Command
    {
        public InserirCompromissoCommand(Guid id, string assunto, string descricao, string endereco, DateTime dataInicio, DateTime dataFim, Guid compromissoRecursoId, Guid compromissoTipoId)
        {
            Id = id;
            Assunto = assunto;
            Descricao = descricao;
            Endereco = endereco;
            DataInicio = dataInicio;
            DataFim = dataFim;
            CompromissoRecursoId = compromissoRecursoId;
            CompromissoTipoId = compromissoTipoId;
        }

        public Guid Id { get; private set; }
        public string Assunto { get; private set; }
        public string Descricao { get; private set; }
        public string Endereco { get; private set; }
        public DateTime DataInicio { get; private set; }
        public DateTime DataFim { get; private set; }
        public Guid CompromissoRecursoId { get; private set; }
        public Guid CompromissoTipoId { get; private set; }
    }

    /// <summary>
    /// Same fields as the insert command; only the type differs, which routes it to the update
    /// handler.
    /// </summary>
    public class AtualizarCompromissoCommand : InserirCompromissoCommand
    {
        public AtualizarCompromissoCommand(Guid id, string assunto, string descricao, string endereco, DateTime dataInicio, DateTime dataFim, Guid compromissoRecursoId, Guid compromissoTipoId)
            : base(id, assunto, descricao, endereco, dataInicio, dataFim, compromissoRecursoId, compromissoTipoId)
        {
        }
    }
}
