/*
 * Checks the supplier, supplier type and confidential supplier services against the shared
 * database. Writes go through the fixture's Executar, whose notification list is empty on success,
 * and reads go through Consultar. After each write, a test reads back, searches or checks for null
 * to see what was or was not stored. The InserirFornecedor helper gives each supplier a unique
 * name and a fresh valid CPF, so searches by name or document return only that record.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// Suppliers, their types and the suppliers a company keeps confidential.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class FornecedorTests
    {
        /// <summary>
        /// Shared with every class in the collection; rows written by other tests remain, which is
        /// why names and documents are generated per record.
        /// </summary>
        private readonly BancoFixture _fixture;

        public FornecedorTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Inserts a supplier with an optional type and fails the test on any notification. Callers
        /// then use the returned view model's Id and Pessoa values for lookups.
        /// </summary>
        private FornecedorViewModel InserirFornecedor(Guid? tipoId = null)
        {
            var fornecedor = new FornecedorViewModel
            {
                Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("FORNECEDOR"), CpfCnpj = Documentos.NovoCpf() },
                Observacao = "ENTREGA NAS TERCAS",
                FornecedorTipoId = tipoId
            };
            // An empty notification list is the only success signal Executar gives.
            Assert.Empty(_fixture.Executar<IFornecedorApplicationService>(s => s.Inserir(fornecedor)));
            return fornecedor;
        }

        [Fact]
        public void Fornecedor_inserido_e_achado_pelo_nome_e_pelo_documento()
        {
            var tipo = new FornecedorTipoViewModel { NomeTipo = Documentos.NomeUnico("DISTRIBUIDOR") };
            // The type also gets a unique name so it cannot clash with types left by other tests.
            Assert.Empty(_fixture.Executar<IFornecedorTipoApplicationService>(s => s.Inserir(tipo)));
            var fornecedor = InserirFornecedor(tipo.Id);

            var achados = _fixture.Consultar<IFornecedorApplicationService, List<FornecedorBuscarCommand>>(s => s.ProcurarPorTexto(fornecedor.Pessoa.Nome).ToList());
            // A unique name means the text search must yield exactly one result.
            Assert.Equal(fornecedor.Id, Assert.Single(achados).Id);
            // The search result by id carries the document, so it is checked against the one
            // inserted.
            Assert.Equal(fornecedor.Pessoa.CpfCnpj, _fixture.Consultar<IFornecedorApplicationService, FornecedorBuscarCommand>(s => s.ProcurarPorId(fornecedor.Id)).CpfCnpj);

            // RecuperarCpfCnpj must return the full record by document alone, including the
            // supplier type id.
            var lido = _fixture.Consultar<IFornecedorApplicationService, FornecedorViewModel>(s => s.RecuperarCpfCnpj(fornecedor.Pessoa.CpfCnpj));
            Assert.Equal(fornecedor.Id, lido.Id);
            Assert.Equal(fornecedor.Pessoa.Nome, lido.Pessoa.Nome);
            // The notes column is fixed-length: the stored text comes back padded.
            Assert.Equal("ENTREGA NAS TERCAS", lido.Observacao.TrimEnd());
            Assert.Equal(tipo.Id, lido.FornecedorTipoId);

            // After elimination the same name search must come back empty.
            Assert.Empty(_fixture.Executar<IFornecedorApplicationService>(s => s.Eliminar(fornecedor.Id)));
            Assert.Empty(_fixture.Consultar<IFornecedorApplicationService, List<FornecedorBuscarCommand>>(s => s.ProcurarPorTexto(fornecedor.Pessoa.Nome).ToList()));
        }

        [Fact]
        public void Unificar_fornecedores_elimina_o_errado_e_sua_pessoa()
        {
            var correto = InserirFornecedor();
            var errado = InserirFornecedor();

            // Merging must delete the wrong supplier and its person, while the correct one stays
            // readable by id.
            Assert.Empty(_fixture.Executar<IFornecedorApplicationService>(s => s.Unificar(new FornecedorUnificacaoViewModel { CorretoFornecedorId = correto.Id, EliminarFornecedorId = errado.Id })));

            Assert.Empty(_fixture.Consultar<IFornecedorApplicationService, List<FornecedorBuscarCommand>>(s => s.ProcurarPorTexto(errado.Pessoa.Nome).ToList()));
            Assert.Null(_fixture.Consultar<IPessoaApplicationService, PessoaViewModel>(s => s.RecuperarPorId(errado.Pessoa.Id)));
            Assert.Equal(correto.Pessoa.Nome, _fixture.Consultar<IFornecedorApplicationService, FornecedorViewModel>(s => s.RecuperarPorID(correto.Id)).Pessoa.Nome);
        }

        [Fact]
        public void Fornecedor_recusado_pelo_escopo_ou_unificado_consigo_notifica_e_nao_grava()
        {
            // A 1001-character note is one over the 1000 limit named in the expected message, so
            // insertion must be refused.
            var fornecedor = new FornecedorViewModel
            {
                Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("FORNECEDOR"), CpfCnpj = Documentos.NovoCpf() },
                Observacao = new string('X', 1001)
            };

            var notificacoes = _fixture.Executar<IFornecedorApplicationService>(s => s.Inserir(fornecedor));

            Assert.Contains(notificacoes, n => n.Value == "O observação não pode ser maior que 1000 caracteres.");
            // Neither the supplier nor its person may have been written, so a failed validation
            // leaves no partial record.
            Assert.Null(_fixture.Consultar<IFornecedorApplicationService, FornecedorViewModel>(s => s.RecuperarPorID(fornecedor.Id)));
            Assert.Null(_fixture.Consultar<IPessoaApplicationService, PessoaViewModel>(s => s.RecuperarPorId(fornecedor.Pessoa.Id)));

            var existente = InserirFornecedor();
            // Merging a supplier into itself is refused with a notification keyed on the
            // correct-supplier field.
            notificacoes = _fixture.Executar<IFornecedorApplicationService>(s => s.Unificar(new FornecedorUnificacaoViewModel { CorretoFornecedorId = existente.Id, EliminarFornecedorId = existente.Id }));
            Assert.Contains(notificacoes, n => n.Key == "CorretoFornecedorId");
            // The refused merge must leave the supplier still findable by name.
            Assert.NotEmpty(_fixture.Consultar<IFornecedorApplicationService, List<FornecedorBuscarCommand>>(s => s.ProcurarPorTexto(existente.Pessoa.Nome).ToList()));
        }

        [Fact]
        public void Tipo_de_fornecedor_inserido_atualizado_achado_pelo_nome_e_eliminado()
        {
            var tipo = new FornecedorTipoViewModel { NomeTipo = Documentos.NomeUnico("ATACADO") };
            Assert.Empty(_fixture.Executar<IFornecedorTipoApplicationService>(s => s.Inserir(tipo)));

            tipo.NomeTipo = tipo.NomeTipo + " REGIONAL";
            // The rename goes through Atualizar with the same id. The new name is then checked
            // both by id and by exact-name search.
            Assert.Empty(_fixture.Executar<IFornecedorTipoApplicationService>(s => s.Atualizar(tipo)));

            Assert.Equal(tipo.NomeTipo, _fixture.Consultar<IFornecedorTipoApplicationService, FornecedorTipoViewModel>(s => s.RecuperarPorId(tipo.Id)).NomeTipo);
            Assert.Equal(tipo.Id, Assert.Single(_fixture.Consultar<IFornecedorTipoApplicationService, List<FornecedorTipoViewModel>>(s => s.ProcurarPorNome(tipo.NomeTipo))).Id);

            Assert.Empty(_fixture.Executar<IFornecedorTipoApplicationService>(s => s.Eliminar(tipo.Id)));
            // After elimination the name search must return an empty list, not null.
            Assert.Empty(_fixture.Consultar<IFornecedorTipoApplicationService, List<FornecedorTipoViewModel>>(s => s.ProcurarPorNome(tipo.NomeTipo)));
        }

        [Fact]
        public void Tipo_de_fornecedor_sem_nome_notifica_e_nao_grava()
        {
            // An empty name must be refused with a notification keyed on NomeTipo, and nothing may
            // be stored.
            var tipo = new FornecedorTipoViewModel { NomeTipo = "" };

            var notificacoes = _fixture.Executar<IFornecedorTipoApplicationService>(s => s.Inserir(tipo));

            Assert.Contains(notificacoes, n => n.Key == "NomeTipo");
            Assert.Null(_fixture.Consultar<IFornecedorTipoApplicationService, FornecedorTipoViewModel>(s => s.RecuperarPorId(tipo.Id)));
        }

        [Fact]
        public void Fornecedor_confidencial_listado_da_empresa_e_eliminado()
        {
            var fornecedor = InserirFornecedor();

            // The confidential record is tied to the logged-in company taken from LoginCache.
            Assert.Empty(_fixture.Executar<IFornecedorConfidencialApplicationService>(s => s.Inserir(new FornecedorConfidencialViewModel { FornecedorId = fornecedor.Id, EmpresaId = LoginCache.Empresa.Id })));

            // The handler gives the record its own id: it is found through the company's list.
            var confidencial = Assert.Single(_fixture.Consultar<IFornecedorConfidencialApplicationService, List<FornecedorConfidencialViewModel>>(s => s.RecuperarTodos()), x => x.FornecedorId == fornecedor.Id);
            Assert.Equal(fornecedor.Id, _fixture.Consultar<IFornecedorConfidencialApplicationService, FornecedorConfidencialViewModel>(s => s.RecuperarPorId(confidencial.Id)).FornecedorId);

            Assert.Empty(_fixture.Executar<IFornecedorConfidencialApplicationService>(s => s.Eliminar(confidencial.Id)));
            // Once eliminated, reading by the same id returns null.
            Assert.Null(_fixture.Consultar<IFornecedorConfidencialApplicationService, FornecedorConfidencialViewModel>(s => s.RecuperarPorId(confidencial.Id)));
        }

        [Fact]
        public void Fornecedor_confidencial_desconhecido_notifica()
        {
            // A random id matches no record, so elimination must report the invalid-code
            // notification instead of succeeding.
            var notificacoes = _fixture.Executar<IFornecedorConfidencialApplicationService>(s => s.Eliminar(Guid.NewGuid()));

            Assert.Contains(notificacoes, n => n.Value == "Não foi possível eliminar o fornecedor confidencial pois o código informado é inválido!");
        }
    }
}
