/*
 * Runs appointment resources, appointment types and appointments through their services against
 * the shared database. Helpers insert resources and types and assert that no notifications were
 * raised. The tests then cover insert, read, update and delete of appointments, the expansion of a
 * weekly repetition into several rows, and the validation messages. Names carry a new Guid, so
 * name searches and filters match only the rows of the current test.
 */
using DRAMEREL.ApplicationService.Interfaces.Agenda;
using DRAMEREL.ApplicationService.ViewModels.Agenda;
using DRAMEREL.Domain.Agenda.Enums;
using DRAMEREL.Domain.Agenda.Repositories;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// Appointments, their resources and their types.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class AgendaTests
    {
        private readonly BancoFixture _banco;

        public AgendaTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// Inserts and asserts no notifications, then returns the view model so the caller can use
        /// its Id.
        /// </summary>
        private CompromissoRecursoViewModel NovoRecurso(string nome)
        {
            var recurso = new CompromissoRecursoViewModel { Id = Guid.NewGuid(), NomeRecurso = nome, Cor = 1234 };
            Assert.Empty(_banco.Executar<ICompromissoRecursoApplicationService>(s => s.Inserir(recurso)));
            return recurso;
        }

        /// <summary>
        /// Same pattern as NovoRecurso, for appointment types.
        /// </summary>
        private CompromissoTipoViewModel NovoTipo(string nome)
        {
            var tipo = new CompromissoTipoViewModel { Id = Guid.NewGuid(), NomeTipo = nome, Cor = 255 };
            Assert.Empty(_banco.Executar<ICompromissoTipoApplicationService>(s => s.Inserir(tipo)));
            return tipo;
        }

        [Fact]
        public void Compromisso_inserido_atualizado_e_eliminado()
        {
            var recurso = NovoRecurso("SALA " + Guid.NewGuid());
            var tipo = NovoTipo("VISITA " + Guid.NewGuid());
            var compromisso = new CompromissoViewModel
            {
                Id = Guid.NewGuid(), Assunto = "VISITA AO CLIENTE", Descricao = "LEVAR CATALOGO", Endereco = "RUA A, 10",
                DataInicio = new DateTime(2024, 3, 4, 9, 0, 0), DataFim = new DateTime(2024, 3, 4, 10, 30, 0),
                CompromissoRecursoId = recurso.Id, CompromissoTipoId = tipo.Id
            };
            Assert.Empty(_banco.Executar<ICompromissoApplicationService>(s => s.Inserir(compromisso)));
            var lido = _banco.Consultar<ICompromissoApplicationService, CompromissoViewModel>(s => s.RecuperarPorId(compromisso.Id));
            // The tuple compares subject, end time and type id in a single assert.
            Assert.Equal(("VISITA AO CLIENTE", compromisso.DataFim, tipo.Id), (lido.Assunto, lido.DataFim, lido.CompromissoTipoId));

            compromisso.Assunto = "VISITA ADIADA";
            Assert.Empty(_banco.Executar<ICompromissoApplicationService>(s => s.Atualizar(compromisso)));
            Assert.Contains(_banco.Consultar<ICompromissoApplicationService, List<CompromissoViewModel>>(s => s.RecuperarTodos()), c => c.Id == compromisso.Id && c.Assunto == "VISITA ADIADA");

            // Eliminar for an appointment takes the whole view model, and afterwards
            // RecuperarPorId returns null.
            Assert.Empty(_banco.Executar<ICompromissoApplicationService>(s => s.Eliminar(compromisso)));
            Assert.Null(_banco.Consultar<ICompromissoApplicationService, CompromissoViewModel>(s => s.RecuperarPorId(compromisso.Id)));
        }

        [Fact]
        public void Compromisso_sem_tipo_nao_e_gravado()
        {
            // CompromissoTipoId is left unset, which should trigger the type validation.
            var compromisso = new CompromissoViewModel { Id = Guid.NewGuid(), Assunto = "SEM TIPO", DataInicio = DateTime.Today, DataFim = DateTime.Today, CompromissoRecursoId = NovoRecurso("SALA " + Guid.NewGuid()).Id };

            var notificacoes = _banco.Executar<ICompromissoApplicationService>(s => s.Inserir(compromisso));

            // The notification text must match exactly.
            Assert.Contains(notificacoes, n => n.Value == "Informe o tipo do compromisso");
            Assert.Null(_banco.Consultar<ICompromissoApplicationService, CompromissoViewModel>(s => s.RecuperarPorId(compromisso.Id)));
        }

        [Fact]
        public void Inclusao_semanal_grava_um_compromisso_por_dia_marcado_em_cada_semana()
        {
            var assunto = "AULA " + Guid.NewGuid();
            // Wednesday 2024-03-06, Mondays and Fridays, two weeks: Fri 8, Mon 11, Fri 15.
            var inclusao = new CompromissoInclusaoViewModel
            {
                CompromissoRecursoId = NovoRecurso("SALA " + Guid.NewGuid()).Id, CompromissoTipoId = NovoTipo("AULA " + Guid.NewGuid()).Id,
                Assunto = assunto, Descricao = "PILATES", HoraInicio = new TimeSpan(9, 0, 0), HoraFim = new TimeSpan(10, 0, 0),
                TipoRepeticao = ETipoRepeticao.Semanal, DataRegistro = new DateTime(2024, 3, 6), Segunda = true, Sexta = true, QuantidadeRepeticao = 2
            };
            // InserirManual expands the inclusion into one row per marked weekday; each row starts
            // at HoraInicio on its own date.
            Assert.Empty(_banco.Executar<ICompromissoApplicationService>(s => s.InserirManual(inclusao)));

            var gravados = _banco.Consultar<ICompromissoApplicationService, List<CompromissoViewModel>>(s => s.RecuperarTodos()).Where(c => c.Assunto == assunto).OrderBy(c => c.DataInicio).ToList();
            // With DataRegistro on Wednesday 6 March, the expected rows are Friday 8 in the first
            // week, then Monday 11 and Friday 15 in the second; no row falls on the 6th itself.
            Assert.Equal(new[] { new DateTime(2024, 3, 8, 9, 0, 0), new DateTime(2024, 3, 11, 9, 0, 0), new DateTime(2024, 3, 15, 9, 0, 0) }, gravados.Select(c => c.DataInicio));
            // Each description is prefixed with its week number, so Monday 11 already counts as
            // the second week.
            Assert.Equal(new[] { "1º Semana - PILATES", "2º Semana - PILATES", "2º Semana - PILATES" }, gravados.Select(c => c.Descricao));

            inclusao.Segunda = inclusao.Sexta = false;
            // With no weekday marked, the service returns a notification keyed "DiaSemana".
            Assert.Contains(_banco.Executar<ICompromissoApplicationService>(s => s.InserirManual(inclusao)), n => n.Key == "DiaSemana");
        }

        [Fact]
        public void Recurso_procurado_por_nome_atualizado_e_eliminado()
        {
            var prefixo = "CONSULTORIO " + Guid.NewGuid();
            var recurso = NovoRecurso(prefixo + " 1");
            NovoRecurso(prefixo + " 2");
            // This is ordered equality, so the name search must return "1" before "2".
            Assert.Equal(new[] { prefixo + " 1", prefixo + " 2" }, _banco.Consultar<ICompromissoRecursoApplicationService, List<CompromissoRecursoViewModel>>(s => s.RecuperarPorNome(prefixo)).Select(r => r.NomeRecurso));

            recurso.Cor = 99;
            Assert.Empty(_banco.Executar<ICompromissoRecursoApplicationService>(s => s.Atualizar(recurso)));
            Assert.Equal(99, _banco.Consultar<ICompromissoRecursoApplicationService, CompromissoRecursoViewModel>(s => s.RecuperarPorId(recurso.Id)).Cor);

            Assert.Empty(_banco.Executar<ICompromissoRecursoApplicationService>(s => s.Eliminar(recurso.Id)));
            // Deletion only marks the row: the repository still returns it with Eliminado true,
            // while the service's RecuperarTodos and RecuperarPorNome leave it out.
            Assert.True(_banco.Consultar<ICompromissoRecursoRepository, bool>(r => r.RecuperarPorId(recurso.Id).Eliminado));
            Assert.DoesNotContain(_banco.Consultar<ICompromissoRecursoApplicationService, List<CompromissoRecursoViewModel>>(s => s.RecuperarTodos()), r => r.Id == recurso.Id);
            Assert.Equal(prefixo + " 2", Assert.Single(_banco.Consultar<ICompromissoRecursoApplicationService, List<CompromissoRecursoViewModel>>(s => s.RecuperarPorNome(prefixo))).NomeRecurso);
        }

        [Fact]
        public void Recurso_sem_nome_nao_e_gravado()
        {
            var recurso = new CompromissoRecursoViewModel { Id = Guid.NewGuid(), NomeRecurso = "", Cor = 1 };

            // The expected text is the exact message this service returns for an empty resource
            // name.
            Assert.Contains(_banco.Executar<ICompromissoRecursoApplicationService>(s => s.Inserir(recurso)), n => n.Value == "Informe o nome do tipo de compromisso");
            Assert.Null(_banco.Consultar<ICompromissoRecursoApplicationService, CompromissoRecursoViewModel>(s => s.RecuperarPorId(recurso.Id)));
        }

        [Fact]
        public void Tipo_procurado_por_nome_atualizado_e_eliminado_sai_das_listas()
        {
            var prefixo = "Retorno " + Guid.NewGuid();
            var tipo = NovoTipo(prefixo + " A");
            NovoTipo(prefixo + " B");
            // The search uses the prefix uppercased, Guid letters included, and still finds both
            // types.
            Assert.Equal(2, _banco.Consultar<ICompromissoTipoApplicationService, List<CompromissoTipoViewModel>>(s => s.RecuperarPorNome(prefixo.ToUpper())).Count);

            tipo.NomeTipo = prefixo + " C";
            Assert.Empty(_banco.Executar<ICompromissoTipoApplicationService>(s => s.Atualizar(tipo)));
            Assert.Equal(prefixo + " C", _banco.Consultar<ICompromissoTipoApplicationService, CompromissoTipoViewModel>(s => s.RecuperarPorId(tipo.Id)).NomeTipo);

            Assert.Empty(_banco.Executar<ICompromissoTipoApplicationService>(s => s.Eliminar(tipo.Id)));
            // The renamed type still starts with the prefix, so only its elimination leaves B as
            // the single match.
            Assert.Single(_banco.Consultar<ICompromissoTipoApplicationService, List<CompromissoTipoViewModel>>(s => s.RecuperarPorNome(prefixo)));
            Assert.DoesNotContain(_banco.Consultar<ICompromissoTipoApplicationService, List<CompromissoTipoViewModel>>(s => s.RecuperarTodos()), t => t.Id == tipo.Id);
        }
    }
}
