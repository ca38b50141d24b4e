/*
 * Exercises the customer service end to end against the shared database. One customer with
 * authorized people and a commercial reference is inserted, read, updated and eliminated, and
 * others are searched through each search mode, merged into another customer and listed in the
 * customer report. The helpers build a customer with a fresh CPF, a random ten-digit phone and the
 * fixture's default city unless one is passed. They also insert it, asserting no notifications,
 * read it back by its person's id, and run text searches with or without a search-mode filter.
 * Unique name suffixes keep results from mixing with other tests' rows.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes;
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// Customers, their searches, merge and report.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ClienteTests
    {
        private readonly BancoFixture _banco;

        public ClienteTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// A random CPF with its two check digits.
        /// </summary>
        internal static string NovoCpf()
        {
            // Takes nine random digits, then adds each check digit in turn. The digits so far are
            // weighted from their count plus one down to 2, the sum times ten is taken modulo 11,
            // and a remainder of 10 becomes 0. For 123456789 the sum is 210 and 2100 % 11 = 10,
            // giving 0; with that digit added the sum is 255 and 2550 % 11 = 9, so the result is
            // 12345678909.
            var d = Enumerable.Range(0, 9).Select(_ => Random.Shared.Next(10)).ToList();
            for (var n = 9; n < 11; n++)
                d.Add((d.Select((x, i) => x * (n + 1 - i)).Sum() * 10 % 11) % 10);
            return string.Concat(d);
        }

        /// <summary>
        /// Reads and searches below use the Pessoa Id set here. The random ten-digit phone lets the
        /// phone searches find only this customer.
        /// </summary>
        private ClienteViewModel NovoCliente(string nome, Guid? cidadeId = null, DateTime? nascimento = null, string cpf = null) => new ClienteViewModel
        {
            Pessoa = new PessoaViewModel
            {
                Id = Guid.NewGuid(), Nome = nome, CpfCnpj = cpf ?? NovoCpf(), Logradouro = "RUA " + nome, Numero = "10", Bairro = "CENTRO",
                CidadeId = cidadeId ?? BancoFixture.CidadeId, Telefone = Random.Shared.NextInt64(1000000000, 9999999999).ToString(), DataNascimento = nascimento
            },
            LimiteCredito = 500, DataCadastro = DateTime.Today
        };

        private ClienteViewModel Inserir(ClienteViewModel cliente)
        {
            Assert.Empty(_banco.Executar<IClienteApplicationService>(s => s.Inserir(cliente)));
            return cliente;
        }

        /// <summary>
        /// Yields null when no customer has that id, which the refusal and merge tests rely on.
        /// </summary>
        private ClienteViewModel Ler(Guid id) => _banco.Consultar<IClienteApplicationService, ClienteViewModel>(s => s.RecuperarPorId(id));

        /// <summary>
        /// With no search mode the service's default text search runs; otherwise the mode is passed
        /// inside a filter view model.
        /// </summary>
        private List<ClienteBuscarCommand> Procurar(string texto, EClienteBusca? busca = null) => _banco.Consultar<IClienteApplicationService, List<ClienteBuscarCommand>>(s =>
            (busca == null ? s.ProcurarPorTexto(texto) : s.ProcurarPorTexto(texto, new ClienteProcuraFiltroViewModel { ClienteBusca = busca.Value })).ToList());

        [Fact]
        public void Cliente_inserido_com_autorizados_atualizado_e_eliminado()
        {
            var nome = "CLIENTE " + Guid.NewGuid().ToString("N")[..10].ToUpper();
            var cliente = NovoCliente(nome);
            cliente.Autorizados.Add(new AutorizadoViewModel { Id = Guid.NewGuid(), NomeAutorizado = "FILHO" });
            cliente.Autorizados.Add(new AutorizadoViewModel { Id = Guid.NewGuid(), NomeAutorizado = "ESPOSA" });
            cliente.ReferenciasComerciais.Add(new ReferenciaComercialViewModel { Id = Guid.NewGuid(), NomeReferencia = "MERCADO X" });
            Inserir(cliente);

            var lido = Ler(cliente.Pessoa.Id);
            // The nickname was never set, yet it is expected back equal to the name.
            Assert.Equal((nome, nome, 500m), (lido.Pessoa.Nome, lido.Pessoa.Apelido, lido.LimiteCredito));
            Assert.Equal(new[] { "ESPOSA", "FILHO" }, lido.Autorizados.Select(a => a.NomeAutorizado).OrderBy(a => a));
            Assert.Equal("MERCADO X", Assert.Single(lido.ReferenciasComerciais).NomeReferencia);

            lido.Pessoa.Nome = nome + " ALTERADO";
            lido.LimiteCredito = 800;
            // The new authorized list drops one entry and adds another, so Atualizar must both
            // delete and insert child rows.
            lido.Autorizados.RemoveAll(a => a.NomeAutorizado == "FILHO");
            lido.Autorizados.Add(new AutorizadoViewModel { Id = Guid.NewGuid(), NomeAutorizado = "IRMAO" });
            Assert.Empty(_banco.Executar<IClienteApplicationService>(s => s.Atualizar(lido)));
            var atualizado = Ler(cliente.Pessoa.Id);
            Assert.Equal((nome + " ALTERADO", 800m), (atualizado.Pessoa.Nome, atualizado.LimiteCredito));
            Assert.Equal(new[] { "ESPOSA", "IRMAO" }, atualizado.Autorizados.Select(a => a.NomeAutorizado).OrderBy(a => a));

            Assert.Empty(_banco.Executar<IClienteApplicationService>(s => s.Eliminar(atualizado)));
            // Elimination hides the customer from text search, but the record is still readable by
            // id.
            Assert.Empty(Procurar(nome));
            Assert.NotNull(Ler(cliente.Pessoa.Id));
        }

        [Fact]
        public void Cliente_com_cpf_invalido_nao_e_gravado()
        {
            var cliente = NovoCliente("CPF ERRADO", cpf: "52998224724");

            // This fixed document must fail the CPF check, which is matched by its message text,
            // and nothing may be stored.
            Assert.Contains(_banco.Executar<IClienteApplicationService>(s => s.Inserir(cliente)), n => n.Value == "O CPF / CNPJ não é válido.");
            Assert.Null(Ler(cliente.Pessoa.Id));
        }

        [Fact]
        public void Procuras_por_documento_telefone_nome_apelido_e_endereco()
        {
            var nome = "BUSCA " + Guid.NewGuid().ToString("N")[..10].ToUpper();
            var cliente = NovoCliente(nome);
            cliente.Pessoa.Apelido = "APELIDO " + nome;
            Inserir(cliente);
            var outro = Inserir(NovoCliente(nome + " SEGUNDO"));
            var id = cliente.Pessoa.Id;

            // Both customers share the name prefix. The lower-cased search must find them in this
            // order, with the shorter name first.
            Assert.Equal(new[] { id, outro.Pessoa.Id }, Procurar(nome.ToLower()).Select(c => c.Id));
            Assert.Equal(id, Assert.Single(Procurar(cliente.Pessoa.CpfCnpj)).Id);
            // A leading T in the text is expected to make the default search look by phone.
            Assert.Equal(id, Assert.Single(Procurar("T" + cliente.Pessoa.Telefone)).Id);
            Assert.Equal(id, Assert.Single(Procurar("APELIDO " + nome, EClienteBusca.Apelido)).Id);
            Assert.Equal(new[] { id, outro.Pessoa.Id }, Procurar(nome, EClienteBusca.Endereco).Select(c => c.Id));
            // In phone mode, the number without its first two digits must still find the customer.
            Assert.Equal(id, Assert.Single(Procurar(cliente.Pessoa.Telefone[2..], EClienteBusca.Telefone)).Id);
            // Text shaped like a document is expected to find the customer even when the name mode
            // is chosen.
            Assert.Equal(id, Assert.Single(Procurar(cliente.Pessoa.CpfCnpj, EClienteBusca.Nome)).Id);
            Assert.Equal(nome, _banco.Consultar<IClienteApplicationService, ClienteViewModel>(s => s.RecuperarCpfCnpj(cliente.Pessoa.CpfCnpj)).Pessoa.Nome);
            Assert.Equal((nome, cliente.Pessoa.CpfCnpj), _banco.Consultar<IClienteApplicationService, (string, string)>(s => { var c = s.ProcurarPorId(id); return (c.Nome, c.CpfCnpj); }));
        }

        [Fact]
        public void Unificacao_apaga_o_cliente_errado_e_sua_pessoa()
        {
            var nome = "UNIFICAR " + Guid.NewGuid().ToString("N")[..10].ToUpper();
            var certo = Inserir(NovoCliente(nome + " CERTO"));
            var errado = Inserir(NovoCliente(nome + " ERRADO"));

            // Merging keeps the correct customer and must delete both the wrong customer and its
            // person row; the person is checked below through the person service.
            Assert.Empty(_banco.Executar<IClienteApplicationService>(s => s.Unificar(new ClienteUnificacaoViewModel { CorretoClienteId = certo.Pessoa.Id, EliminarClienteId = errado.Pessoa.Id })));

            Assert.Equal(new[] { certo.Pessoa.Id }, Procurar(nome).Select(c => c.Id));
            Assert.Null(Ler(errado.Pessoa.Id));
            Assert.Null(_banco.Consultar<IPessoaApplicationService, PessoaViewModel>(s => s.RecuperarPorId(errado.Pessoa.Id)));
        }

        [Fact]
        public void Unificacao_recusa_o_mesmo_cliente_e_o_consumidor()
        {
            var cliente = Inserir(NovoCliente("UNIFICAR " + Guid.NewGuid().ToString("N")[..10].ToUpper()));

            Assert.Contains(_banco.Executar<IClienteApplicationService>(s => s.Unificar(new ClienteUnificacaoViewModel { CorretoClienteId = cliente.Pessoa.Id, EliminarClienteId = cliente.Pessoa.Id })),
                n => n.Value == "O cliente certo não pode ser igual ao cliente errado!");
            // An empty Guid as the customer to remove is expected to be refused as the consumer
            // customer.
            Assert.Contains(_banco.Executar<IClienteApplicationService>(s => s.Unificar(new ClienteUnificacaoViewModel { CorretoClienteId = cliente.Pessoa.Id, EliminarClienteId = Guid.Empty })),
                n => n.Value == "Não é possível unificar o cliente consumidor!");
            // Neither refused merge may touch the existing customer.
            Assert.NotNull(Ler(cliente.Pessoa.Id));
        }

        [Fact]
        public void Relatorio_traz_os_clientes_ativos_da_cidade_e_os_aniversariantes_da_virada_do_ano()
        {
            // A new city isolates this test, so the report filtered by it sees only the four
            // customers inserted here.
            var cidade = new CidadeViewModel { NomeCidade = "RELATORIO " + Guid.NewGuid().ToString("N")[..10], Uf = "MT", CodigoIbge = "5199999" };
            Assert.Empty(_banco.Executar<ICidadeApplicationService>(s => s.Inserir(cidade)));
            var ana = Inserir(NovoCliente("ANA", cidade.Id, new DateTime(1990, 12, 28)));
            var bia = Inserir(NovoCliente("BIA", cidade.Id, new DateTime(1985, 1, 5)));
            Inserir(NovoCliente("CAIO", cidade.Id, new DateTime(1980, 6, 15)));
            var eliminado = Inserir(NovoCliente("DANI", cidade.Id, new DateTime(1995, 12, 30)));
            // DANI is eliminated, so the report must leave her out even though her birthday falls
            // in the range below.
            Assert.Empty(_banco.Executar<IClienteApplicationService>(s => s.Eliminar(eliminado.Pessoa.Id)));

            List<RelatorioClienteViewModel> Relatorio(RelatorioClienteFiltroViewModel filtro) => _banco.Consultar<IClienteApplicationService, List<RelatorioClienteViewModel>>(s => s.RelatorioClientes(filtro));

            // Expected in name order: ANA, BIA, CAIO.
            Assert.Equal(new[] { "ANA", "BIA", "CAIO" }, Relatorio(new RelatorioClienteFiltroViewModel { CidadeId = cidade.Id }).Select(c => c.Nome));
            // The birthday range crosses the year end, so only month and day count. 28 December
            // and 5 January fall between 20 December and 10 January, but 15 June does not, and the
            // eliminated customer's 30 December is excluded.
            var viradaDoAno = Relatorio(new RelatorioClienteFiltroViewModel { CidadeId = cidade.Id, AniversarianteInicial = new DateTime(2024, 12, 20), AniversarianteFinal = new DateTime(2025, 1, 10) });
            Assert.Equal(new[] { (ana.Pessoa.Id, "MT"), (bia.Pessoa.Id, "MT") }, viradaDoAno.Select(c => (c.Id, c.UF)));
        }
    }
}
