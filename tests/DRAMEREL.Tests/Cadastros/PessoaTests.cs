/*
 * Checks the person registration service against the shared database. A person with a unique name
 * and a fresh CPF is inserted, read back by id and by document, found by text search on name and
 * on document, looked up by id, and eliminated. Further tests cover the refusal of an invalid
 * document and of eliminating an id that does not exist.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    [Collection(BancoCollection.Nome)]
    public class PessoaTests
    {
        private readonly BancoFixture _fixture;

        public PessoaTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void Pessoa_inserida_e_achada_pelo_nome_e_pelo_documento()
        {
            var pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("PESSOA"), CpfCnpj = Documentos.NovoCpf(), Telefone = "6533330000" };

            Assert.Empty(_fixture.Executar<IPessoaApplicationService>(s => s.Inserir(pessoa)));

            var lida = _fixture.Consultar<IPessoaApplicationService, PessoaViewModel>(s => s.RecuperarPorId(pessoa.Id));
            Assert.Equal(pessoa.Nome, lida.Nome);
            // No nickname was given, yet the one read back equals the name.
            Assert.Equal(pessoa.Nome, lida.Apelido);
            Assert.Equal("6533330000", lida.Telefone);
            Assert.Equal(pessoa.Id, _fixture.Consultar<IPessoaApplicationService, PessoaViewModel>(s => s.RecuperarCpfCnpj(pessoa.CpfCnpj)).Id);

            // The name is searched in lower case and still found, so this search ignores case.
            var porNome = _fixture.Consultar<IPessoaApplicationService, List<PessoaBuscarViewModel>>(s => s.ProcurarPorTexto(pessoa.Nome.ToLower()).ToList());
            Assert.Equal(pessoa.Id, Assert.Single(porNome).Id);
            // The same text search also matches on the CPF.
            var porDocumento = _fixture.Consultar<IPessoaApplicationService, List<PessoaBuscarViewModel>>(s => s.ProcurarPorTexto(pessoa.CpfCnpj).ToList());
            Assert.Equal(pessoa.Nome, Assert.Single(porDocumento).Nome);
            Assert.Equal(pessoa.CpfCnpj, _fixture.Consultar<IPessoaApplicationService, PessoaBuscarViewModel>(s => s.ProcurarPorId(pessoa.Id)).CpfCnpj);

            Assert.Empty(_fixture.Executar<IPessoaApplicationService>(s => s.Eliminar(pessoa.Id)));
            // After elimination, the id reads back as null.
            Assert.Null(_fixture.Consultar<IPessoaApplicationService, PessoaViewModel>(s => s.RecuperarPorId(pessoa.Id)));
        }

        [Fact]
        public void Pessoa_com_documento_invalido_notifica_e_nao_grava()
        {
            var pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("PESSOA"), CpfCnpj = "529.982.247-24" };

            var notificacoes = _fixture.Executar<IPessoaApplicationService>(s => s.Inserir(pessoa));

            Assert.Contains(notificacoes, n => n.Value == "O CPF / CNPJ não é válido.");
            Assert.Null(_fixture.Consultar<IPessoaApplicationService, PessoaViewModel>(s => s.RecuperarPorId(pessoa.Id)));
        }

        [Fact]
        public void Pessoa_desconhecida_nao_e_eliminada()
        {
            // A fresh Guid that no row has, so the service reports it instead of deleting
            // anything.
            var notificacoes = _fixture.Executar<IPessoaApplicationService>(s => s.Eliminar(Guid.NewGuid()));

            Assert.Contains(notificacoes, n => n.Value == "O código da pessoa não existe.");
        }
    }
}
