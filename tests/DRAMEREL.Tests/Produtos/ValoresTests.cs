/*
 * Runs the same write, read and delete cycle for ANP codes, card acquirers and bank accounts
 * against the shared database fixture. The acquirer test writes a supplier first, then an acquirer
 * with nested POS devices, plans and card-brand plans. It checks that reading back returns all of
 * these, that an update replaces the plan list, and that removal leaves nothing. The bank account
 * tests check lookups by cedente and by TEF code, and show that several validation messages come
 * back from a single insert. Names carry _sufixo so text searches match only this test's rows.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Produtos
{
    /// <summary>
    /// ANP fuel codes, card acquirers and bank accounts.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ValoresTests
    {
        private readonly BancoFixture _banco;
        private readonly string _sufixo = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        public ValoresTests(BancoFixture banco)
        {
            _banco = banco;
        }

        [Fact]
        public void Anp_inserida_e_achada_pelo_codigo_e_pela_descricao_e_eliminada()
        {
            // The code is a random nine-digit number (100000000 to 999999998) kept as a string,
            // because Eliminar and RecuperarPorCodigoAnp take the code itself as the key.
            var anp = new AnpViewModel { CodigoAnp = new Random().Next(100000000, 999999999).ToString(), Descricao = "OLEO " + _sufixo };
            Assert.Empty(_banco.Executar<IAnpApplicationService>(s => s.Inserir(anp)));
            anp.Descricao += " B";
            Assert.Empty(_banco.Executar<IAnpApplicationService>(s => s.Atualizar(anp)));

            // Searching by the code finds the renamed row.
            Assert.Equal("OLEO " + _sufixo + " B", Assert.Single(_banco.Consultar<IAnpApplicationService, List<AnpViewModel>>(s => s.ProcurarPorTexto(anp.CodigoAnp).ToList())).Descricao);
            // The same ProcurarPorTexto also matches on the description and returns the code.
            Assert.Equal(anp.CodigoAnp, Assert.Single(_banco.Consultar<IAnpApplicationService, List<AnpViewModel>>(s => s.ProcurarPorTexto("OLEO " + _sufixo).ToList())).CodigoAnp);

            Assert.Empty(_banco.Executar<IAnpApplicationService>(s => s.Eliminar(anp.CodigoAnp)));
            Assert.Null(_banco.Consultar<IAnpApplicationService, AnpViewModel>(s => s.RecuperarPorCodigoAnp(anp.CodigoAnp)));
        }

        [Fact]
        public void Adquirente_grava_meios_planos_e_bandeiras_e_o_tef_da_rede()
        {
            var fornecedor = new FornecedorViewModel { Pessoa = new PessoaViewModel { Nome = "REDE " + _sufixo } };
            // The supplier is inserted first; its Id becomes the acquirer's FornecedorId, and the
            // test at 280 shows an acquirer without one is rejected.
            Assert.Empty(_banco.Executar<IFornecedorApplicationService>(s => s.Inserir(fornecedor)));
            // NomeRede has no space before the suffix, and the lookup at 260 must use the same
            // string.
            var adquirente = new AdquirenteViewModel { FornecedorId = fornecedor.Id, Identificacao = "ADQUIRENTE " + _sufixo, NomeRede = "REDE" + _sufixo };
            adquirente.MeiosPagamento.Add(new AdquirenteMeioViewModel { Descricao = "POS 1", NumeroSerie = "S1" });
            adquirente.MeiosPagamento.Add(new AdquirenteMeioViewModel { Descricao = "POS 2", NumeroSerie = "S2" });
            adquirente.Planos.Add(new AdquirentePlanoViewModel { TipoCartao = ETipoCartao.Debito, Comissao = 1.5m });
            var bandeira = new AdquirenteBandeiraViewModel { CartaoBandeiraId = 1 };
            bandeira.Planos.Add(new AdquirenteBandeiraPlanoViewModel { TipoCartao = ETipoCartao.Credito, Parcelas = 3, Comissao = 3.2m });
            adquirente.Bandeiras.Add(bandeira);
            Assert.Empty(_banco.Executar<IAdquirenteApplicationService>(s => s.Inserir(adquirente)));

            var lido = _banco.Consultar<IAdquirenteApplicationService, AdquirenteViewModel>(s => s.RecuperarPorID(adquirente.Id));
            // The descriptions are sorted before comparing because the order of the stored POS is
            // not part of the check.
            Assert.Equal(new[] { "POS 1", "POS 2" }, lido.MeiosPagamento.Select(m => m.Descricao).OrderBy(d => d));
            Assert.Equal(1.5m, Assert.Single(lido.Planos).Comissao);
            Assert.Equal(3, Assert.Single(Assert.Single(lido.Bandeiras).Planos).Parcelas);
            // The TEF the handler adds to every acquirer, not one of its POS.
            var tef = _banco.Consultar<IAdquirenteApplicationService, Guid>(s => s.RecuperarTefMeioIdPorNomeRede("REDE" + _sufixo));
            Assert.NotEqual(Guid.Empty, tef);
            // The TEF id is a real id, yet it matches neither POS sent in the view model.
            Assert.DoesNotContain(tef, adquirente.MeiosPagamento.Select(m => m.Id));

            // The update starts from the read-back model: the plans are cleared and the first POS
            // is renamed.
            lido.Planos.Clear();
            lido.MeiosPagamento[0].Descricao = "POS A";
            Assert.Empty(_banco.Executar<IAdquirenteApplicationService>(s => s.Atualizar(lido)));
            var atualizado = _banco.Consultar<IAdquirenteApplicationService, AdquirenteViewModel>(s => s.RecuperarPorID(adquirente.Id));
            // An empty plan list after the update shows that Atualizar replaces the stored plans
            // rather than merging them.
            Assert.Empty(atualizado.Planos);
            Assert.Contains(atualizado.MeiosPagamento, m => m.Descricao == "POS A");

            Assert.Empty(_banco.Executar<IAdquirenteApplicationService>(s => s.Remover(adquirente.Id)));
            Assert.Null(_banco.Consultar<IAdquirenteApplicationService, AdquirenteViewModel>(s => s.RecuperarPorID(adquirente.Id)));
        }

        [Fact]
        public void Adquirente_sem_fornecedor_fica_de_fora()
        {
            var adquirente = new AdquirenteViewModel { Identificacao = "SEM FORNECEDOR" };

            Assert.Contains(_banco.Executar<IAdquirenteApplicationService>(s => s.Inserir(adquirente)), n => n.Value == "Informe o fornecedor adquirente");
            Assert.Null(_banco.Consultar<IAdquirenteApplicationService, AdquirenteViewModel>(s => s.RecuperarPorID(adquirente.Id)));
        }

        [Fact]
        public void Conta_bancaria_gravada_achada_pelo_cedente_e_codigo_tef_e_eliminada()
        {
            // Unlike the other view models here, this one is given its Id explicitly.
            var conta = new ContaBancoViewModel { Id = Guid.NewGuid(), ContaBancoTabelaId = 1, Agencia = "0001", NumeroConta = "12345-6", Cedente = "CEDENTE " + _sufixo, Ativo = true, EmpresaId = 1, CodigoTef = "TEF" + _sufixo };
            // Cnpj is filled in after construction, so a new view model already holds a Cnpj
            // object.
            conta.Cnpj.Documento = "11222333000181";
            Assert.Empty(_banco.Executar<IContaBancoApplicationService>(s => s.Incluir(conta)));
            conta.NumeroConta = "65432-1";
            Assert.Empty(_banco.Executar<IContaBancoApplicationService>(s => s.Atualizar(conta)));

            var lida = _banco.Consultar<IContaBancoApplicationService, ContaBancoViewModel>(s => s.RecuperarPorId(conta.Id));
            Assert.Equal(("65432-1", "11222333000181"), (lida.NumeroConta, lida.Cnpj.Documento));
            // NomeExtenso joins agency, account number and bank name with " - ", for example "0001
            // - 65432-1 - " followed by the bank name, using the number set by the update.
            Assert.Equal("0001 - 65432-1 - " + lida.ContaBancoTabela.NomeBanco, Assert.Single(_banco.Consultar<IContaBancoApplicationService, List<ContaBancoProcuraViewModel>>(s => s.RecuperarPorCedente(conta.Cedente))).NomeExtenso);
            Assert.Equal(conta.Id, _banco.Consultar<IContaBancoApplicationService, ContaBancoViewModel>(s => s.RecuperarPorCodigoTef(conta.CodigoTef)).Id);

            Assert.Empty(_banco.Executar<IContaBancoApplicationService>(s => s.Eliminar(conta.Id)));
            Assert.Null(_banco.Consultar<IContaBancoApplicationService, ContaBancoProcuraViewModel>(s => s.ProcurarPorId(conta.Id)));
        }

        [Fact]
        public void Conta_bancaria_sem_cedente_e_com_numero_longo_fica_de_fora()
        {
            // The account number has 16 characters, one over the limit, and Cedente is not set.
            var conta = new ContaBancoViewModel { Id = Guid.NewGuid(), ContaBancoTabelaId = 1, NumeroConta = "1234567890123456", EmpresaId = 1 };

            // A single insert returns both validation messages, so validation does not stop at the
            // first error.
            var notificacoes = _banco.Executar<IContaBancoApplicationService>(s => s.Incluir(conta));

            Assert.Contains(notificacoes, n => n.Value == "Informe o cedente.");
            Assert.Contains(notificacoes, n => n.Value == "O tamanho máximo para o número da conta é 15 caracteres.");
            // Neither message being enough on its own, the account is still absent by id.
            Assert.Null(_banco.Consultar<IContaBancoApplicationService, ContaBancoProcuraViewModel>(s => s.ProcurarPorId(conta.Id)));
        }
    }
}
