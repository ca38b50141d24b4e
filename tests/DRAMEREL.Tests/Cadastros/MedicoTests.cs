/*
 * Runs the doctor registration service through a full life cycle against the shared database. A
 * doctor with a unique name and a fresh CPF is inserted, found by name search, by id and by
 * document, updated, eliminated, and then no longer found by name. A second test checks that a
 * document the service rejects yields its notification and leaves no record.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.MedicoCommand;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    [Collection(BancoCollection.Nome)]
    public class MedicoTests
    {
        private readonly BancoFixture _fixture;

        public MedicoTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void Medico_inserido_achado_pelo_nome_e_pelo_documento_e_eliminado()
        {
            var medico = new MedicoViewModel
            {
                Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("MEDICO"), CpfCnpj = Documentos.NovoCpf() },
                CRM = "CRM-MT 1234",
                Observacao = "OFTALMOLOGISTA"
            };

            // From this call on, medico.Pessoa.Id is the id that the lookups below expect to get
            // back.
            Assert.Empty(_fixture.Executar<IMedicoApplicationService>(s => s.Inserir(medico)));

            // The doctor is keyed by its person's id.
            var achados = _fixture.Consultar<IMedicoApplicationService, List<MedicoBuscarCommand>>(s => s.ProcurarPorTexto(medico.Pessoa.Nome).ToList());
            // The unique name makes a single match the expected result.
            Assert.Equal(medico.Pessoa.Id, Assert.Single(achados).Id);
            Assert.Equal(medico.Pessoa.Nome, _fixture.Consultar<IMedicoApplicationService, MedicoBuscarCommand>(s => s.ProcurarPorId(medico.Pessoa.Id)).Nome);

            var lido = _fixture.Consultar<IMedicoApplicationService, MedicoViewModel>(s => s.RecuperarCpfCnpj(medico.Pessoa.CpfCnpj));
            Assert.Equal(medico.Pessoa.Id, lido.Id);
            Assert.Equal("CRM-MT 1234", lido.CRM);
            Assert.Equal("OFTALMOLOGISTA", lido.Observacao);

            // Only the CRM changes on the record that was read back; it is then read again by id
            // to confirm the update was stored.
            lido.CRM = "CRM-MT 4321";
            Assert.Empty(_fixture.Executar<IMedicoApplicationService>(s => s.Atualizar(lido)));
            Assert.Equal("CRM-MT 4321", _fixture.Consultar<IMedicoApplicationService, MedicoViewModel>(s => s.RecuperarPorID(lido.Id)).CRM);

            Assert.Empty(_fixture.Executar<IMedicoApplicationService>(s => s.Eliminar(lido.Id)));
            // After elimination, the same name search returns nothing.
            Assert.Empty(_fixture.Consultar<IMedicoApplicationService, List<MedicoBuscarCommand>>(s => s.ProcurarPorTexto(medico.Pessoa.Nome).ToList()));
        }

        [Fact]
        public void Medico_com_documento_invalido_notifica_e_nao_grava()
        {
            var medico = new MedicoViewModel
            {
                Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("MEDICO"), CpfCnpj = "529.982.247-24" },
                CRM = "CRM-MT 1"
            };

            var notificacoes = _fixture.Executar<IMedicoApplicationService>(s => s.Inserir(medico));

            Assert.Contains(notificacoes, n => n.Value == "O CPF / CNPJ não é válido.");
            // Nothing was stored under the person's id.
            Assert.Null(_fixture.Consultar<IMedicoApplicationService, MedicoViewModel>(s => s.RecuperarPorID(medico.Pessoa.Id)));
        }
    }
}
