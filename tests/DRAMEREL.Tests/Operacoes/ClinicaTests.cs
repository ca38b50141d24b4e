/*
 * Drives the clinic services for patient types, breeds, patients and visits through the fixture,
 * each call in its own scope: Executar returns notifications and Consultar returns reads.
 * InserirPaciente creates a new type and breed with unique names and a patient that refers to
 * them, so each test works on its own records and searches by name find exactly one. The tests
 * check round trips by name and Id, how updating a visit replaces or overwrites its attachments,
 * the validation messages for empty names, and that a type, breed or patient still in use cannot
 * be deleted while a free one can.
 */
using DRAMEREL.ApplicationService.Interfaces.Clinica;
using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Operacoes
{
    /// <summary>
    /// The clinic: patient types, breeds, patients and their visits with attachments.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ClinicaTests
    {
        private readonly BancoFixture _fixture;

        public ClinicaTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Type and breed are inserted before the patient, so the patient refers to rows that
        /// exist.
        /// </summary>
        private PacienteViewModel InserirPaciente()
        {
            // Unique names keep name searches to a single match across tests sharing the database.
            var tipo = new PacienteTipoViewModel { Id = Guid.NewGuid(), NomeTipo = Documentos.NomeUnico("CAO") };
            var raca = new RacaViewModel { Id = Guid.NewGuid(), NomeRaca = Documentos.NomeUnico("LABRADOR") };
            Assert.Empty(_fixture.Executar<IPacienteTipoApplicationService>(s => s.Inserir(tipo)));
            Assert.Empty(_fixture.Executar<IRacaApplicationService>(s => s.Inserir(raca)));
            // The observation "ALERGICO" is checked after reading back and then changed by the
            // update.
            var paciente = new PacienteViewModel { Id = Guid.NewGuid(), Nome = Documentos.NomeUnico("REX"), DataNascimento = DateTime.Today.AddYears(-3), PacienteTipoId = tipo.Id, RacaId = raca.Id, Observacao = "ALERGICO" };
            Assert.Empty(_fixture.Executar<IPacienteApplicationService>(s => s.Inserir(paciente)));
            return paciente;
        }

        [Fact]
        public void Tipo_raca_e_paciente_gravados_voltam_pelo_nome_e_pelo_id()
        {
            var paciente = InserirPaciente();

            // The unique name makes the search return exactly one patient.
            var lido = Assert.Single(_fixture.Consultar<IPacienteApplicationService, List<PacienteViewModel>>(s => s.ProcurarPorNome(paciente.Nome)));
            Assert.Equal(paciente.PacienteTipoId, lido.PacienteTipoId);
            Assert.Equal("ALERGICO", lido.Observacao);
            var tipo = _fixture.Consultar<IPacienteTipoApplicationService, PacienteTipoViewModel>(s => s.RecuperarPorId(paciente.PacienteTipoId));
            // Searching by the type's name must return the same type that was read by Id.
            Assert.Equal(tipo.Id, Assert.Single(_fixture.Consultar<IPacienteTipoApplicationService, List<PacienteTipoViewModel>>(s => s.ProcurarPorNomeTipo(tipo.NomeTipo))).Id);
            // The breed's search by Id returns a list, expected to hold just this breed.
            var raca = Assert.Single(_fixture.Consultar<IRacaApplicationService, List<RacaViewModel>>(s => s.ProcurarPorId(paciente.RacaId)));
            Assert.Equal(raca.Id, Assert.Single(_fixture.Consultar<IRacaApplicationService, List<RacaViewModel>>(s => s.ProcurarPorNomeTipo(raca.NomeRaca))).Id);

            paciente.Observacao = "SEM ALERGIAS";
            // The update is checked by reading the patient again by Id.
            Assert.Empty(_fixture.Executar<IPacienteApplicationService>(s => s.Atualizar(paciente)));
            Assert.Equal("SEM ALERGIAS", _fixture.Consultar<IPacienteApplicationService, PacienteViewModel>(s => s.RecuperarPorId(paciente.Id)).Observacao);
        }

        [Fact]
        public void Atendimento_com_anexos_volta_na_consulta_e_a_atualizacao_troca_os_anexos()
        {
            var paciente = InserirPaciente();
            // A visit for the consumer client, the logged user and company 1, with two
            // attachments.
            var atendimento = new AtendimentoViewModel
            {
                Id = Guid.NewGuid(), ClienteId = LoginCache.ClienteConsumidorId, PacienteId = paciente.Id, UsuarioId = LoginCache.UsuarioId, EmpresaId = 1, Prontuario = "VACINA V10",
                Anexos = new List<AtendimentoAnexoViewModel>
                {
                    new AtendimentoAnexoViewModel { Id = Guid.NewGuid(), NomeArquivo = "exame.pdf", Buffer = new byte[] { 1, 2, 3 } },
                    new AtendimentoAnexoViewModel { Id = Guid.NewGuid(), NomeArquivo = "raiox.png", Buffer = new byte[] { 4, 5 } }
                }
            };
            Assert.Empty(_fixture.Executar<IAtendimentoApplicationService>(s => s.Inserir(atendimento)));

            var filtro = new ConsultaAtendimentoFiltroViewModel { Periodo = new PeriodoDataViewModel { DataInicial = DateTime.Today, DataFinal = DateTime.Today }, PacienteId = paciente.Id };
            // Filtering on today and the patient gives one row, flagged as having attachments.
            var consulta = Assert.Single(_fixture.Consultar<IAtendimentoApplicationService, List<ConsultaAtendimentoViewModel>>(s => s.Consulta(filtro)));
            Assert.Equal(atendimento.Id, consulta.AtendimentoId);
            Assert.Equal(paciente.Nome, consulta.PacienteNome);
            Assert.True(consulta.TemAnexo);

            atendimento.Prontuario = "VACINA V10 E ANTIRRABICA";
            // Dropping the second attachment from the list must remove it from storage on update.
            atendimento.Anexos.RemoveAt(1);
            Assert.Empty(_fixture.Executar<IAtendimentoApplicationService>(s => s.Atualizar(atendimento)));
            var lido = _fixture.Consultar<IAtendimentoApplicationService, AtendimentoViewModel>(s => s.RecuperarPorId(atendimento.Id));
            Assert.Equal("VACINA V10 E ANTIRRABICA", lido.Prontuario);
            // Only the first attachment remains, with its original bytes.
            Assert.Equal(new byte[] { 1, 2, 3 }, Assert.Single(lido.Anexos).Buffer);

            // A patient with visits stays.
            Assert.Contains(_fixture.Executar<IPacienteApplicationService>(s => s.Eliminar(paciente.Id)), n => n.Value == "Existem atendimentos para esse paciente.");
            // Once the visit is deleted it reads back as null.
            Assert.Empty(_fixture.Executar<IAtendimentoApplicationService>(s => s.Eliminar(atendimento.Id)));
            Assert.Null(_fixture.Consultar<IAtendimentoApplicationService, AtendimentoViewModel>(s => s.RecuperarPorId(atendimento.Id)));
        }

        [Fact]
        public void Atualizacao_do_atendimento_grava_o_novo_conteudo_do_anexo_existente()
        {
            var paciente = InserirPaciente();
            // The attachment has a fixed Id so the update can refer to the same one.
            var anexo = new AtendimentoAnexoViewModel { Id = Guid.NewGuid(), NomeArquivo = "exame.pdf", Buffer = new byte[] { 1, 2, 3 } };
            var atendimento = new AtendimentoViewModel
            {
                Id = Guid.NewGuid(), ClienteId = LoginCache.ClienteConsumidorId, PacienteId = paciente.Id, UsuarioId = LoginCache.UsuarioId, EmpresaId = 1, Prontuario = "CONSULTA",
                Anexos = new List<AtendimentoAnexoViewModel> { anexo }
            };
            Assert.Empty(_fixture.Executar<IAtendimentoApplicationService>(s => s.Inserir(atendimento)));

            // A new list holding an attachment with the same Id but a new name and content; the
            // update must overwrite the stored one rather than add a second.
            atendimento.Anexos = new List<AtendimentoAnexoViewModel> { new AtendimentoAnexoViewModel { Id = anexo.Id, NomeArquivo = "exame_revisado.pdf", Buffer = new byte[] { 7, 8 } } };
            Assert.Empty(_fixture.Executar<IAtendimentoApplicationService>(s => s.Atualizar(atendimento)));

            // Still exactly one attachment, now with the new name and bytes.
            var lido = Assert.Single(_fixture.Consultar<IAtendimentoApplicationService, AtendimentoViewModel>(s => s.RecuperarPorId(atendimento.Id)).Anexos);
            Assert.Equal("exame_revisado.pdf", lido.NomeArquivo);
            Assert.Equal(new byte[] { 7, 8 }, lido.Buffer);
        }

        [Fact]
        public void Paciente_tipo_ou_raca_sem_nome_notifica_e_nao_grava()
        {
            // The patient has an empty name and no type, so two validations fail; the breed Id
            // refers to no stored breed.
            var paciente = new PacienteViewModel { Id = Guid.NewGuid(), Nome = "", RacaId = Guid.NewGuid() };
            var tipo = new PacienteTipoViewModel { Id = Guid.NewGuid(), NomeTipo = "" };
            var raca = new RacaViewModel { Id = Guid.NewGuid(), NomeRaca = "" };

            // A single insert returns both messages, so all validations are gathered before it
            // stops.
            var notificacoes = _fixture.Executar<IPacienteApplicationService>(s => s.Inserir(paciente));

            Assert.Contains(notificacoes, n => n.Value == "Informe o nome do paciente");
            Assert.Contains(notificacoes, n => n.Value == "Informe o tipo do paciente.");
            // The failed insert stored nothing under the patient's Id.
            Assert.Null(_fixture.Consultar<IPacienteApplicationService, PacienteViewModel>(s => s.RecuperarPorId(paciente.Id)));
            // A type or breed with an empty name is refused in the same way and not stored.
            Assert.Contains(_fixture.Executar<IPacienteTipoApplicationService>(s => s.Inserir(tipo)), n => n.Value == "Informe o nome do tipo de paciente.");
            Assert.Null(_fixture.Consultar<IPacienteTipoApplicationService, PacienteTipoViewModel>(s => s.RecuperarPorId(tipo.Id)));
            Assert.Contains(_fixture.Executar<IRacaApplicationService>(s => s.Inserir(raca)), n => n.Value == "Informe o nome do raça de paciente.");
            Assert.Null(_fixture.Consultar<IRacaApplicationService, RacaViewModel>(s => s.RecuperarPorId(raca.Id)));
        }

        [Fact]
        public void Tipo_e_raca_em_uso_nao_sao_eliminados_e_os_livres_sim()
        {
            // The patient keeps its type and breed in use.
            var paciente = InserirPaciente();

            // Deleting a type or breed that a patient refers to is refused with a message.
            Assert.Contains(_fixture.Executar<IPacienteTipoApplicationService>(s => s.Eliminar(paciente.PacienteTipoId)), n => n.Value == "Existem pacientes com esse tipo.");
            Assert.Contains(_fixture.Executar<IRacaApplicationService>(s => s.Eliminar(paciente.RacaId)), n => n.Value == "Existem pacientes com essa Raça.");

            // Deleting the patient frees its breed, so the breed can then be deleted and its
            // search by Id comes back empty.
            Assert.Empty(_fixture.Executar<IPacienteApplicationService>(s => s.Eliminar(paciente.Id)));
            Assert.Null(_fixture.Consultar<IPacienteApplicationService, PacienteViewModel>(s => s.RecuperarPorId(paciente.Id)));
            Assert.Empty(_fixture.Executar<IRacaApplicationService>(s => s.Eliminar(paciente.RacaId)));
            Assert.Empty(_fixture.Consultar<IRacaApplicationService, List<RacaViewModel>>(s => s.ProcurarPorId(paciente.RacaId)));
        }
    }
}
