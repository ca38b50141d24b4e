/*
 * Issues bank slips for a customer's receivables through the slip service and checks what comes
 * back. For bank 237 it checks the bar code, typeable line and printed number; for bank 077, the
 * slip and its PDF; it also reads slips back by receivable and by payer. It then checks the
 * 400-character remittance files of the 237 account and their running numbers. Each test makes its
 * own accounts, whose slip wallet is written directly to the database, and a new customer whose
 * receivables the slips cover. A second test checks the notifications for a bank without slips,
 * for a slip with no receivables or value, and for a remittance on that bank.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ContaCliente;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.ApplicationService.ViewModels.ValueObjects;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Npgsql;
using Xunit;

namespace DRAMEREL.Tests.Caixa
{
    /// <summary>
    /// Slips of a customer's receivables: Bradesco's numbered from the wallet, their bar code computed
    /// by the program and sent in the remittance file; Banco Inter's registered at its stand-in.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class BoletoTests
    {
        /// <summary>
        /// One due date serves receivables and slips alike, so the due date in the bar code and in
        /// the remittance is fixed.
        /// </summary>
        private static readonly DateTime Vencimento = new DateTime(2027, 3, 15);
        private readonly BancoFixture _fixture;

        public BoletoTests(BancoFixture fixture)
        {
            _fixture = fixture;
            Assert.Empty(fixture.NotificacoesInicio.Mensagens());
            // The Inter client loads its client certificate from beside the program; over http the
            // stand-in does not ask for it.
            var certificado = Path.Combine(AppContext.BaseDirectory, "Inter API_Certificado.cer");
            // Written only when missing, so a file already in place is left as it is.
            if (!File.Exists(certificado))
                File.WriteAllBytes(certificado, new CertificateRequest("CN=TESTE", RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                    .CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddYears(1)).Export(X509ContentType.Cert));
        }

        /// <summary>
        /// An account of the bank, agency 1234, with one slip wallet 09 whose last slip is 41 and last
        /// remittance 7. No service writes wallets, so its row goes in by SQL.
        /// </summary>
        private ContaBancoViewModel Conta(string numeroBanco, string numeroConta)
        {
            // First throws if no bank table has a number that starts with the given prefix.
            var tabela = _fixture.Consultar<IContaBancoApplicationService, List<ContaBancoTabelaViewModel>>(s => s.RecuperarTodasContaBancoTabelas()).First(t => t.NumeroBanco.StartsWith(numeroBanco));
            var conta = new ContaBancoViewModel { Id = Guid.NewGuid(), ContaBancoTabelaId = tabela.Id, NumeroConta = numeroConta, Agencia = "1234", Cedente = Documentos.NomeUnico("CEDENTE"), Cnpj = new CpfCnpjViewModel { Documento = "11222333000181" }, Ativo = true, EmpresaId = LoginCache.Empresa.Id };
            // The account must exist before its wallet row, which refers to it through conta.Id.
            Assert.Empty(_fixture.Executar<IContaBancoApplicationService>(s => s.Incluir(conta)));

            using var conexao = new NpgsqlConnection(_fixture.ConnectionString);
            conexao.Open();
            using var comando = new NpgsqlCommand("INSERT INTO \"ContaBancoCarteira\" (\"Id\", \"ContaBancoId\", \"Carteira\", \"CodigoConvenio\", \"UltimaRemessa\", \"JurosDemora\", \"Multa\", \"DiasProtesto\", \"UltimoBoleto\") " +
                "VALUES (@id, @conta, @carteira, @convenio, @remessa, @juros, @multa, @protesto, @boleto)", conexao);
            // The values travel as named parameters; protest days are a short, so Npgsql sends a
            // smallint.
            foreach (var (nome, valor) in new (string, object)[] { ("id", Guid.NewGuid()), ("conta", conta.Id), ("carteira", "09"), ("convenio", "4321"), ("remessa", 7), ("juros", 0m), ("multa", 0m), ("protesto", (short)0), ("boleto", 41) })
                comando.Parameters.AddWithValue(nome, valor);
            comando.ExecuteNonQuery();
            return conta;
        }

        /// <summary>
        /// A new customer with an address and one receivable of each value, all due on the same day;
        /// the payer as the caller gives it, with its city.
        /// </summary>
        private (PessoaViewModel Sacado, List<Guid> Contas) ClienteComContas(params decimal[] valores)
        {
            var pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("PAGADOR"), CpfCnpj = Documentos.NovoCpf(), Logradouro = "RUA DAS PALMEIRAS", Numero = "15", Bairro = "CENTRO", CidadeId = BancoFixture.CidadeId, Cep = "78005000", Email = "pagador@teste.com.br" };
            // The person goes in as a client, then gets one manual receivable per value, each due
            // on Vencimento.
            Assert.Empty(_fixture.Executar<IClienteApplicationService>(s => s.Inserir(new ClienteViewModel { Pessoa = pessoa })));
            foreach (var valor in valores)
                Assert.Empty(_fixture.Executar<IFinanceiroApplicationService>(s => s.IncluirLancamentoManualContaCliente(new ContaClientePendenteIncluirViewModel { ClienteId = pessoa.Id, DataVencimento = Vencimento, Valor = valor, Observacao = "CONTA " + valor })));
            // Set after the insert, so the city name and state reach only the slip's payer, not
            // the stored client.
            pessoa.Cidade = new CidadeViewModel { NomeCidade = "CUIABA", Uf = "MT" };
            var pendentes = Movimento.Pendentes(_fixture, pessoa.Id);
            // Each value is matched to its pending receivable by balance, so the values must
            // differ, because a repeated value makes Single throw. The ids come back in the order
            // of the arguments.
            return (pessoa, valores.Select(v => pendentes.Single(p => p.Saldo == v).FinanceiroValorId).ToList());
        }

        /// <summary>
        /// The value is given apart from the receivables, so a test can send a slip with no
        /// receivables or a value of 0.
        /// </summary>
        private static BoletoViewModel Boleto(ContaBancoViewModel conta, PessoaViewModel sacado, decimal valor, params Guid[] contas) =>
            new BoletoViewModel { Cedente = conta, Sacado = sacado, DataVencimento = Vencimento, DataProcessamento = DateTime.Today, Valor = valor, Observacao = "", FinanceiroValorId = contas.ToList() };

        private string[] Remessa(Guid contaId)
        {
            string arquivo = null;
            // The file is captured from inside the call, since Executar returns only the
            // notifications.
            Assert.Empty(_fixture.Executar<IBoletoApplicationService>(s => arquivo = s.GerarArquivoEnvioPorBancoContaId(contaId)));
            // Lines end in CRLF; empty entries are dropped so that a final line break adds no
            // line.
            var linhas = arquivo.Split("\r\n", StringSplitOptions.RemoveEmptyEntries);
            Assert.All(linhas, l => Assert.Equal(400, l.Length));
            return linhas;
        }

        [Fact]
        public void Boletos_do_Bradesco_e_do_Inter_sao_lidos_de_volta_e_os_do_Bradesco_vao_em_remessas_numeradas()
        {
            var bradesco = Conta("237", "12345");
            var inter = Conta("077", "7654321");
            // Four receivables of distinct values: 100 and 50 go on one slip of 150, 80 goes on
            // the 077 slip, and 30 goes on a later slip.
            var (sacado, contas) = ClienteComContas(100, 50, 80, 30);

            var boleto = Boleto(bradesco, sacado, 150, contas[0], contas[1]);
            // Incluir fills in the bar code, typeable line and numbers on the view model passed to
            // it.
            Assert.Empty(_fixture.Executar<IBoletoApplicationService>(s => s.Incluir(boleto)));
            // 237, currency 9, check digit 1, factor 1751 (15 Mar 2027: the count started again at 1000
            // on 22 Feb 2025), value 150,00, agency 1234, wallet 09, number 42, account 0012345, 0.
            Assert.Equal("23791175100000150001234090000000004200123450", boleto.CodigoBarra);
            Assert.Equal("23791.23405 90000.000001 42001.234501 1 17510000015000", boleto.LinhaDigitavel);
            // Wallet 09, slip number 42 (the wallet's last slip, 41, plus one) and its check digit
            // 9.
            Assert.Equal("09/00000000042-9", boleto.NossoNumeroImpressao);
            var boletoInter = Boleto(inter, sacado, 80, contas[2]);
            Assert.Empty(_fixture.Executar<IBoletoApplicationService>(s => s.Incluir(boletoInter)));
            // Bank 077 followed by currency 9.
            Assert.StartsWith("0779", boletoInter.CodigoBarra);
            Assert.Equal("%PDF", Encoding.ASCII.GetString(boletoInter.Pdf, 0, 4));

            // Looked up through the second of its two receivables, it still returns the whole slip
            // with both of them.
            var lido = _fixture.Consultar<IBoletoApplicationService, BoletoViewModel>(s => s.ObterBoletoPorFinanceiroValorId(contas[1]));
            Assert.Equal((boleto.CodigoBarra, 150m, sacado.Nome), (lido.CodigoBarra, lido.Valor, lido.Sacado.Nome));
            // Compares the receivable sets sorted, since their stored order is not checked.
            Assert.Equal(contas.Take(2).Order(), lido.FinanceiroValorId.Order());
            var lidoInter = _fixture.Consultar<IBoletoApplicationService, BoletoViewModel>(s => s.ObterBoletoPorFinanceiroValorBoletoId(contas[2]));
            Assert.Equal((boletoInter.NossoNumero, boletoInter.LinhaDigitavel, 80m), (lidoInter.NossoNumero, lidoInter.LinhaDigitavel, lidoInter.Valor));
            // Read before the 30 slip is issued, so exactly the two slips made so far are
            // expected.
            var doPagador = _fixture.Consultar<IBoletoApplicationService, List<BoletoViewModel>>(s => s.ObterBoletosPendentesPorCpfCnpjPagador(sacado.CpfCnpj));
            Assert.Equal(new[] { boleto.NossoNumero, boletoInter.NossoNumero }.Order(), doPagador.Select(b => b.NossoNumero).Order());

            var remessa = Remessa(bradesco.Id);
            // Three lines: the header, one detail for the 150 slip, and a third line. The 077 slip
            // is not in this account's file.
            Assert.Equal(3, remessa.Length);
            // The header's remittance number is the wallet's last remittance, 7, plus one.
            Assert.Equal("0000008", remessa[0][110..117]);
            // The detail's number (and its digit), due date and value are those of the bar code.
            Assert.Equal(boleto.CodigoBarra[25..36] + "9", remessa[1][70..82]);
            // Positions 120 to 138 hold the due date as ddMMyy, then the bar code's value
            // 0000015000 padded with three zeros to 13 digits.
            Assert.Equal("150327" + "000" + boleto.CodigoBarra[9..19], remessa[1][120..139]);

            var outro = Boleto(bradesco, sacado, 30, contas[3]);
            Assert.Empty(_fixture.Executar<IBoletoApplicationService>(s => s.Incluir(outro)));
            // Slip numbers go on from the wallet: 42, then 43.
            Assert.Equal("00000000043", outro.NossoNumero);
            var seguinte = Remessa(bradesco.Id);
            // The next remittance takes number 9.
            Assert.Equal("0000009", seguinte[0][110..117]);
            // Only one detail line starts with 1, and it is the 43 slip; the 42 slip sent earlier
            // is not repeated.
            Assert.Equal(outro.NossoNumero, Assert.Single(seguinte, l => l[0] == '1')[70..81]);
        }

        [Fact]
        public void Boleto_de_banco_sem_boletos_sem_contas_ou_sem_valor_notifica_e_nao_grava()
        {
            var itau = Conta("341", "54321");
            var bradesco = Conta("237", "12345");
            var (sacado, contas) = ClienteComContas(70);

            // A slip on the 341 account is refused under Cedente alone.
            Assert.Equal("Cedente", Assert.Single(_fixture.Executar<IBoletoApplicationService>(s => s.Incluir(Boleto(itau, sacado, 70, contas[0])))).Key);
            // With no receivables and a value of 0, both problems are reported, in this order.
            Assert.Equal(new[] { "FinanceiroValorId", "Valor" }, _fixture.Executar<IBoletoApplicationService>(s => s.Incluir(Boleto(bradesco, sacado, 0))).Select(n => n.Key));
            // The refused 341 slip left the 70 receivable without a slip.
            Assert.Null(_fixture.Consultar<IBoletoApplicationService, BoletoViewModel>(s => s.ObterBoletoPorFinanceiroValorId(contas[0])));
            // The remittance for the 341 account is refused under BancoContaId.
            Assert.Equal("BancoContaId", Assert.Single(_fixture.Executar<IBoletoApplicationService>(s => s.GerarArquivoEnvioPorBancoContaId(itau.Id))).Key);
        }
    }
}
