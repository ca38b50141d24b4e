/*
 * Runs round trips over five auxiliary registers: marketing referrals, customer types, accounting
 * accounts, account groups and accountants. Each register is inserted with unique names, searched
 * by text, updated, deleted, and then given bad input to check the validation messages.
 * SemNotificacao wraps a service call and asserts it raised nothing. Unico appends ten uppercased
 * Guid characters, so text searches match only the rows of the current test.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.ApplicationService.ViewModels.ValueObjects;
using DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// Marketing referrals, customer types, accounting accounts, account groups, accountants.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class CadastrosAuxiliaresTests
    {
        private readonly BancoFixture _banco;

        public CadastrosAuxiliaresTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// For example, "RADIO" becomes "RADIO " followed by ten uppercase hex characters, so a
        /// search by that value finds only this test's rows.
        /// </summary>
        private static string Unico(string nome) => nome + " " + Guid.NewGuid().ToString("N")[..10].ToUpper();

        /// <summary>
        /// T cannot be inferred from a lambda, so callers name the service type explicitly.
        /// </summary>
        private void SemNotificacao<T>(Action<T> chamada) => Assert.Empty(_banco.Executar(chamada));

        [Fact]
        public void Indicacao_de_marketing_inserida_procurada_atualizada_e_eliminada()
        {
            var nome = Unico("RADIO");
            var indicacao = new ClienteIndicacaoMarketingViewModel { Id = Guid.NewGuid(), Indicacao = nome + " AM" };
            SemNotificacao<IClienteIndicacaoMarketingApplicationService>(s => s.Inserir(indicacao));
            SemNotificacao<IClienteIndicacaoMarketingApplicationService>(s => s.Inserir(new ClienteIndicacaoMarketingViewModel { Id = Guid.NewGuid(), Indicacao = nome + " FM" }));
            // Searching by the shared name finds both the AM and the FM row.
            Assert.Equal(2, _banco.Consultar<IClienteIndicacaoMarketingApplicationService, List<ClienteIndicacaoMarketingViewModel>>(s => s.ProcurarPorIndicacao(nome)).Count);

            indicacao.Indicacao = nome + " WEB";
            SemNotificacao<IClienteIndicacaoMarketingApplicationService>(s => s.Atualizar(indicacao));
            Assert.Equal(nome + " WEB", _banco.Consultar<IClienteIndicacaoMarketingApplicationService, ClienteIndicacaoMarketingViewModel>(s => s.RecuperarPorId(indicacao.Id)).Indicacao);

            SemNotificacao<IClienteIndicacaoMarketingApplicationService>(s => s.Eliminar(indicacao.Id));
            // Deletion only marks the row, which the repository still returns with Eliminado true.
            Assert.True(_banco.Consultar<IClienteIndicacaoMarketingRepository, bool>(r => r.RecuperarPorId(indicacao.Id).Eliminado));
            // The eliminated row is left out of the search, so FM is the one match.
            Assert.Equal(nome + " FM", Assert.Single(_banco.Consultar<IClienteIndicacaoMarketingApplicationService, List<ClienteIndicacaoMarketingViewModel>>(s => s.ProcurarPorIndicacao(nome))).Indicacao);
        }

        [Fact]
        public void Indicacao_desconhecida_ou_longa_demais_e_recusada()
        {
            var desconhecida = new ClienteIndicacaoMarketingViewModel { Id = Guid.NewGuid(), Indicacao = "NENHUMA" };
            // An unknown id gives the same not-found message for both update and delete.
            Assert.Contains(_banco.Executar<IClienteIndicacaoMarketingApplicationService>(s => s.Atualizar(desconhecida)), n => n.Value == "Indicação de marketing não localizada.");
            Assert.Contains(_banco.Executar<IClienteIndicacaoMarketingApplicationService>(s => s.Eliminar(desconhecida.Id)), n => n.Value == "Indicação de marketing não localizada.");

            var longa = new ClienteIndicacaoMarketingViewModel { Id = Guid.NewGuid(), Indicacao = new string('A', 151) };
            // A 151-character referral is rejected with a notification keyed "Indicacao" and is
            // not stored.
            Assert.Contains(_banco.Executar<IClienteIndicacaoMarketingApplicationService>(s => s.Inserir(longa)), n => n.Key == "Indicacao");
            Assert.Null(_banco.Consultar<IClienteIndicacaoMarketingApplicationService, ClienteIndicacaoMarketingViewModel>(s => s.RecuperarPorId(longa.Id)));
        }

        [Fact]
        public void Tipo_de_cliente_inserido_procurado_alterado_e_eliminado()
        {
            var nome = Unico("ATACADO");
            var tipo = new ClienteTipoViewModel { Id = Guid.NewGuid(), NomeTipo = nome + " A" };
            SemNotificacao<IClienteTipoApplicationService>(s => s.Inserir(tipo));
            SemNotificacao<IClienteTipoApplicationService>(s => s.Inserir(new ClienteTipoViewModel { Id = Guid.NewGuid(), NomeTipo = nome + " B" }));
            Assert.Equal(2, _banco.Consultar<IClienteTipoApplicationService, List<ClienteTipoViewModel>>(s => s.RecuperarPorNomeTipo(nome)).Count);

            tipo.NomeTipo = nome + " C";
            // This service names its update Alterar, not Atualizar.
            SemNotificacao<IClienteTipoApplicationService>(s => s.Alterar(tipo));
            Assert.Equal(nome + " C", _banco.Consultar<IClienteTipoApplicationService, ClienteTipoViewModel>(s => s.RecuperarPorId(tipo.Id)).NomeTipo);

            SemNotificacao<IClienteTipoApplicationService>(s => s.Eliminar(tipo.Id));
            Assert.True(_banco.Consultar<IClienteTipoRepository, bool>(r => r.RecuperarPorId(tipo.Id).Eliminado));
            // After elimination, the name search returns only B.
            Assert.Equal(nome + " B", Assert.Single(_banco.Consultar<IClienteTipoApplicationService, List<ClienteTipoViewModel>>(s => s.RecuperarPorNomeTipo(nome))).NomeTipo);
        }

        [Fact]
        public void Tipo_de_cliente_sem_nome_nao_e_gravado()
        {
            var tipo = new ClienteTipoViewModel { Id = Guid.NewGuid(), NomeTipo = "" };

            Assert.Contains(_banco.Executar<IClienteTipoApplicationService>(s => s.Inserir(tipo)), n => n.Value == "Informe o nome do tipo de cliente");
            Assert.Null(_banco.Consultar<IClienteTipoApplicationService, ClienteTipoViewModel>(s => s.RecuperarPorId(tipo.Id)));
        }

        /// <summary>
        /// The defaults pass validation: Tipo 'A', level 3, and a 14-digit CNPJ.
        /// </summary>
        private static ContaContabilViewModel NovaConta(string nome, string numero) => new ContaContabilViewModel
        {
            Id = Guid.NewGuid(), DataAlteracao = DateTime.Today, NumeroConta = numero, NomeConta = nome, Natureza = EContaContabilNatureza.ContasAtivo, Tipo = 'A', Nivel = 3, Cnpj = "11222333000181"
        };

        [Fact]
        public void Conta_contabil_inserida_procurada_atualizada_e_eliminada()
        {
            var nome = Unico("CAIXA");
            var conta = NovaConta(nome + " GERAL", "1.1.01");
            SemNotificacao<IContaContabilApplicationService>(s => s.Inserir(conta));
            SemNotificacao<IContaContabilApplicationService>(s => s.Inserir(NovaConta(nome + " LOJA", "1.1.02")));
            // The search is run with the name lowercased and must return GERAL before LOJA.
            Assert.Equal(new[] { nome + " GERAL", nome + " LOJA" }, _banco.Consultar<IContaContabilApplicationService, List<ContaContabilBuscarCommand>>(s => s.ProcurarPorTexto(nome.ToLower()).ToList()).Select(c => c.NomeConta));

            conta.NumeroConta = "1.1.09";
            SemNotificacao<IContaContabilApplicationService>(s => s.Atualizar(conta));
            var lida = _banco.Consultar<IContaContabilApplicationService, ContaContabilViewModel>(s => s.RecuperarPorID(conta.Id));
            Assert.Equal(("1.1.09", 'A', "11222333000181"), (lida.NumeroConta, lida.Tipo, lida.Cnpj));

            SemNotificacao<IContaContabilApplicationService>(s => s.Eliminar(conta.Id));
            // After Eliminar, ProcurarPorId returns null for the account.
            Assert.Null(_banco.Consultar<IContaContabilApplicationService, ContaContabilBuscarCommand>(s => s.ProcurarPorId(conta.Id)));
        }

        [Fact]
        public void Conta_contabil_de_tipo_errado_ou_com_cpf_no_cnpj_nao_e_gravada()
        {
            var conta = NovaConta("CONTA ERRADA", "9.9");
            conta.Tipo = 'X';
            // An 11-digit document in the CNPJ field is rejected as a CPF.
            conta.Cnpj = "52998224725";

            // A single insert must report both errors, the type and the document.
            var notificacoes = _banco.Executar<IContaContabilApplicationService>(s => s.Inserir(conta));

            Assert.Contains(notificacoes, n => n.Value == "O valor deve ser 'A' para conta analitica ou 'S' para conta sintética.");
            Assert.Contains(notificacoes, n => n.Value == "Não é permitido a inclusão de CPF no campo CNPJ.");
            Assert.Null(_banco.Consultar<IContaContabilApplicationService, ContaContabilViewModel>(s => s.RecuperarPorID(conta.Id)));
        }

        /// <summary>
        /// With no parent the group is a level-1 Agrupamento; with a parent it is a level-2
        /// Lancamento.
        /// </summary>
        private static ContaGrupoViewModel NovoGrupo(string nome, Guid? paiId = null) => new ContaGrupoViewModel
        {
            Id = Guid.NewGuid(), NomeGrupo = nome, TipoOperacao = "D", Ativo = true, ContaGrupoPaiId = paiId,
            TipoGrupo = paiId == null ? ETipoGrupoFinanceiro.Agrupamento : ETipoGrupoFinanceiro.Lancamento, TipoContabil = ETipoContabil.Passivo, Nivel = (short)(paiId == null ? 1 : 2)
        };

        [Fact]
        public void Grupo_de_contas_inserido_com_pai_procurado_atualizado_e_removido()
        {
            var nome = Unico("DESPESAS");
            var pai = NovoGrupo(nome);
            var filho = NovoGrupo(nome + " ALUGUEL", pai.Id);
            SemNotificacao<IContaGrupoApplicationService>(s => s.Inserir(pai));
            SemNotificacao<IContaGrupoApplicationService>(s => s.Inserir(filho));
            // The lowercased text search finds both the parent and the child.
            Assert.Equal(2, _banco.Consultar<IContaGrupoApplicationService, List<ContaGrupoBuscarCommand>>(s => s.ProcurarPorTexto(nome.ToLower()).ToList()).Count);

            filho.NomeGrupo = nome + " ENERGIA";
            SemNotificacao<IContaGrupoApplicationService>(s => s.Atualizar(filho));
            var lido = _banco.Consultar<IContaGrupoApplicationService, ContaGrupoViewModel>(s => s.RecuperarPorID(filho.Id));
            Assert.Equal((nome + " ENERGIA", pai.Id, ETipoGrupoFinanceiro.Lancamento), (lido.NomeGrupo, lido.ContaGrupoPaiId, lido.TipoGrupo));

            // Remover takes the view model; the child disappears and the parent stays.
            SemNotificacao<IContaGrupoApplicationService>(s => s.Remover(filho));
            Assert.Null(_banco.Consultar<IContaGrupoApplicationService, ContaGrupoBuscarCommand>(s => s.ProcurarPorId(filho.Id)));
            Assert.NotNull(_banco.Consultar<IContaGrupoApplicationService, ContaGrupoBuscarCommand>(s => s.ProcurarPorId(pai.Id)));
        }

        [Fact]
        public void Grupo_de_contas_com_operacao_fora_de_D_ou_C_nao_e_gravado()
        {
            var grupo = NovoGrupo(Unico("GRUPO ERRADO"));
            // Any operation other than "D" or "C" is refused.
            grupo.TipoOperacao = "X";

            Assert.Contains(_banco.Executar<IContaGrupoApplicationService>(s => s.Inserir(grupo)), n => n.Value == "O tipo de operação deve ser \"D\" ou \"C\"");
            Assert.Null(_banco.Consultar<IContaGrupoApplicationService, ContaGrupoViewModel>(s => s.RecuperarPorID(grupo.Id)));
        }

        /// <summary>
        /// Each accountant gets a new CPF from ClienteTests.NovoCpf and is linked to company 1; a
        /// null cidadeId is used by the missing-city test.
        /// </summary>
        private static ContadorViewModel NovoContador(string nome, Guid? cidadeId) => new ContadorViewModel
        {
            Id = Guid.NewGuid(),
            Pessoa = new PessoaViewModel { Id = Guid.NewGuid(), Nome = nome, Apelido = nome, CpfCnpj = ClienteTests.NovoCpf(), CidadeId = cidadeId, Email = "contador@teste.com.br" },
            Cnpj = new CpfCnpjViewModel { Documento = "11222333000181" }, Crc = "MT-012345",
            ContadorEmpresas = new List<ContadorEmpresaViewModel> { new ContadorEmpresaViewModel { EmpresaId = 1 } }
        };

        [Fact]
        public void Contador_inserido_com_a_empresa_procurado_atualizado_e_eliminado()
        {
            var nome = Unico("CONTADOR");
            var contador = NovoContador(nome, BancoFixture.CidadeId);
            SemNotificacao<IContadorApplicationService>(s => s.Inserir(contador));

            var lido = _banco.Consultar<IContadorApplicationService, ContadorViewModel>(s => s.RecuperarPorId(contador.Id));
            Assert.Equal((nome, "11222333000181", "MT-012345"), (lido.Pessoa.Nome, lido.Cnpj.Documento, lido.Crc));
            // The link read back holds company 1, compared as a byte.
            Assert.Equal((byte)1, Assert.Single(lido.ContadorEmpresas).EmpresaId);
            Assert.Equal(contador.Id, Assert.Single(_banco.Consultar<IContadorApplicationService, List<ContadorBuscarViewModel>>(s => s.ProcurarPorTexto(nome.ToLower()))).Id);

            // Updating the view model that was read keeps its ids and company link.
            lido.Crc = "MT-999";
            SemNotificacao<IContadorApplicationService>(s => s.Atualizar(lido));
            Assert.Equal("MT-999", _banco.Consultar<IContadorApplicationService, ContadorViewModel>(s => s.RecuperarPorId(contador.Id)).Crc);

            // A company keeps one accountant: the next one linked to it takes the link over.
            var outro = NovoContador(Unico("CONTADOR"), BancoFixture.CidadeId);
            SemNotificacao<IContadorApplicationService>(s => s.Inserir(outro));
            // Inserting the second accountant clears the first one's company list.
            Assert.Empty(_banco.Consultar<IContadorApplicationService, ContadorViewModel>(s => s.RecuperarPorId(contador.Id)).ContadorEmpresas);
            Assert.Single(_banco.Consultar<IContadorApplicationService, ContadorViewModel>(s => s.RecuperarPorId(outro.Id)).ContadorEmpresas);

            SemNotificacao<IContadorApplicationService>(s => s.Eliminar(contador.Id));
            SemNotificacao<IContadorApplicationService>(s => s.Eliminar(outro.Id));
            // After elimination, ProcurarPorId returns null for the first accountant.
            Assert.Null(_banco.Consultar<IContadorApplicationService, ContadorBuscarViewModel>(s => s.ProcurarPorId(contador.Id)));
        }

        [Fact]
        public void Contador_sem_cidade_nao_e_gravado()
        {
            var contador = NovoContador(Unico("CONTADOR"), null);

            // A null city gives this exact message, and no row is stored.
            Assert.Contains(_banco.Executar<IContadorApplicationService>(s => s.Inserir(contador)), n => n.Value == "Cidade do contador é obrigatória.");
            Assert.Null(_banco.Consultar<IContadorApplicationService, ContadorViewModel>(s => s.RecuperarPorId(contador.Id)));
        }
    }
}
