/*
 * Checks the employee and employee type services against the shared database. An employee with a
 * type is inserted, found by name and by document, has its salary updated and is eliminated.
 * Invalid input must produce notifications and store nothing. Writes use the fixture's Executar,
 * whose notification list is empty on success, and reads use Consultar. Names come from
 * Documentos.NomeUnico and CPFs from Documentos.NovoCpf, so each search matches only what the test
 * inserted.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// Employees and employee types.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class FuncionarioTests
    {
        /// <summary>
        /// Shared across the collection, so data from other tests stays in the database alongside
        /// this class's rows.
        /// </summary>
        private readonly BancoFixture _fixture;

        public FuncionarioTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void Funcionario_inserido_e_achado_pelo_nome_e_pelo_documento()
        {
            // The type is inserted first because the employee below refers to its id.
            var tipo = new FuncionarioTipoViewModel { NomeTipo = Documentos.NomeUnico("VENDEDOR") };
            Assert.Empty(_fixture.Executar<IFuncionarioTipoApplicationService>(s => s.Inserir(tipo)));
            var funcionario = new FuncionarioViewModel
            {
                Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("FUNCIONARIO"), CpfCnpj = Documentos.NovoCpf() },
                NumeroCartao = "CARTAO-01",
                DataAdmissao = new DateTime(2024, 3, 1),
                NumeroPis = "12345678901",
                Salario = 2500m,
                FuncionarioTipoId = tipo.Id
            };

            Assert.Empty(_fixture.Executar<IFuncionarioApplicationService>(s => s.Inserir(funcionario)));

            // The employee is keyed by its person's id.
            var achados = _fixture.Consultar<IFuncionarioApplicationService, List<FuncionarioBuscarCommand>>(s => s.ProcurarPorTexto(funcionario.Pessoa.Nome.ToLower()).ToList());
            // The search term was lower-cased, so finding exactly one match shows that name search
            // ignores case.
            Assert.Equal(funcionario.Pessoa.Id, Assert.Single(achados).Id);
            Assert.Equal(funcionario.Pessoa.Nome, _fixture.Consultar<IFuncionarioApplicationService, FuncionarioBuscarCommand>(s => s.ProcurarPorId(funcionario.Pessoa.Id)).Nome);

            // The full record read by document must carry the card number, salary and type given
            // at insertion.
            var lido = _fixture.Consultar<IFuncionarioApplicationService, FuncionarioViewModel>(s => s.RecuperarCpfCnpj(funcionario.Pessoa.CpfCnpj));
            Assert.Equal(funcionario.Pessoa.Id, lido.Id);
            Assert.Equal("CARTAO-01", lido.NumeroCartao);
            Assert.Equal(2500m, lido.Salario);
            Assert.Equal(tipo.Id, lido.FuncionarioTipoId);

            lido.Salario = 2800m;
            // Only the salary changes, so reading back by id must show 2800.
            Assert.Empty(_fixture.Executar<IFuncionarioApplicationService>(s => s.Atualizar(lido)));
            Assert.Equal(2800m, _fixture.Consultar<IFuncionarioApplicationService, FuncionarioViewModel>(s => s.RecuperarPorID(lido.Id)).Salario);

            Assert.Empty(_fixture.Executar<IFuncionarioApplicationService>(s => s.Eliminar(lido.Id)));
            // After elimination the name search must find nothing.
            Assert.Empty(_fixture.Consultar<IFuncionarioApplicationService, List<FuncionarioBuscarCommand>>(s => s.ProcurarPorTexto(funcionario.Pessoa.Nome).ToList()));
        }

        [Fact]
        public void Funcionario_com_salario_negativo_notifica_e_nao_grava()
        {
            var funcionario = new FuncionarioViewModel
            {
                Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("FUNCIONARIO"), CpfCnpj = Documentos.NovoCpf() },
                Salario = -1m
            };

            // A salary of -1 must be refused with the notification text checked below.
            var notificacoes = _fixture.Executar<IFuncionarioApplicationService>(s => s.Inserir(funcionario));

            Assert.Contains(notificacoes, n => n.Value == "O salário não pode ser negativo.");
            // The employee is looked up by its person's id. Neither it nor the person may exist
            // after the refused insert.
            Assert.Null(_fixture.Consultar<IFuncionarioApplicationService, FuncionarioViewModel>(s => s.RecuperarPorID(funcionario.Pessoa.Id)));
            Assert.Null(_fixture.Consultar<IPessoaApplicationService, PessoaViewModel>(s => s.RecuperarPorId(funcionario.Pessoa.Id)));
        }

        [Fact]
        public void Tipo_de_funcionario_inserido_atualizado_achado_e_eliminado()
        {
            var tipo = new FuncionarioTipoViewModel { NomeTipo = Documentos.NomeUnico("CAIXA") };
            Assert.Empty(_fixture.Executar<IFuncionarioTipoApplicationService>(s => s.Inserir(tipo)));

            tipo.NomeTipo = tipo.NomeTipo + " NOTURNO";
            // The type is renamed under the same id, then found by id, by the list-returning id
            // search, and by the new name.
            Assert.Empty(_fixture.Executar<IFuncionarioTipoApplicationService>(s => s.Atualizar(tipo)));

            Assert.Equal(tipo.NomeTipo, _fixture.Consultar<IFuncionarioTipoApplicationService, FuncionarioTipoViewModel>(s => s.RecuperarPorId(tipo.Id)).NomeTipo);
            Assert.Equal(tipo.Id, Assert.Single(_fixture.Consultar<IFuncionarioTipoApplicationService, List<FuncionarioTipoViewModel>>(s => s.ProcurarPorId(tipo.Id))).Id);
            Assert.Equal(tipo.Id, Assert.Single(_fixture.Consultar<IFuncionarioTipoApplicationService, List<FuncionarioTipoViewModel>>(s => s.ProcurarPorNomeTipo(tipo.NomeTipo))).Id);

            Assert.Empty(_fixture.Executar<IFuncionarioTipoApplicationService>(s => s.Eliminar(tipo.Id)));
            // After elimination the search by the new name must be empty.
            Assert.Empty(_fixture.Consultar<IFuncionarioTipoApplicationService, List<FuncionarioTipoViewModel>>(s => s.ProcurarPorNomeTipo(tipo.NomeTipo)));
        }

        [Fact]
        public void Tipo_de_funcionario_sem_nome_notifica_e_nao_grava()
        {
            var tipo = new FuncionarioTipoViewModel { NomeTipo = "" };

            var notificacoes = _fixture.Executar<IFuncionarioTipoApplicationService>(s => s.Inserir(tipo));

            Assert.Contains(notificacoes, n => n.Key == "NomeTipo");
            // ProcurarPorId returns a list, so a refused insert must leave it empty rather than
            // null.
            Assert.Empty(_fixture.Consultar<IFuncionarioTipoApplicationService, List<FuncionarioTipoViewModel>>(s => s.ProcurarPorId(tipo.Id)));
        }
    }
}
