/*
 * Creates a Pix charge through the application service, checks its amount, QR payload and expiry,
 * then marks it paid through the external service's test endpoint and reads its status again. The
 * company's credentials are written into its row first, because the charge call needs them. The
 * status helper and the paying POST both go by the charge's Id, so the steps must run in this
 * order: create, read pending, pay, read paid.
 */
using DRAMEREL.ApplicationService.Handlers;
using DRAMEREL.ApplicationService.Handlers.PixMatera;
using DRAMEREL.ApplicationService.Interfaces.Pix;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Externos
{
    /// <summary>
    /// Pix charge and its status against the Matera Pix stand-in. No service of the program
    /// sets the company's Matera credentials, so the test writes them in its row.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class PixTests
    {
        private readonly BancoFixture _banco;

        public PixTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// Blocks on the async call because the fixture's query takes a synchronous lambda. Each
        /// call is a fresh read, so the pending check below queries twice.
        /// </summary>
        private QrStatusResponseViewModel Status(Guid id) =>
            _banco.Consultar<IPixApplicationService, QrStatusResponseViewModel>(s => s.Status(1, id).GetAwaiter().GetResult());

        [Fact]
        public void Cobranca_criada_fica_pendente_ate_o_teste_marcar_paga()
        {
            ConfiguracaoEmpresa.Trocar(_banco, "MateraToken", "MATERA-TOKEN-TESTE");
            ConfiguracaoEmpresa.Trocar(_banco, "MateraSecret", "MATERA-SECRET-TESTE");

            var cobranca = _banco.Consultar<IPixApplicationService, PixTransacaoResponseViewModel>(s => s.Transacao(1, 25.90m, "PEDIDO 1").GetAwaiter().GetResult());

            Assert.Equal(25.90m, cobranca.Valor);
            Assert.Contains("pix@empresateste.com.br", cobranca.QrCode);
            Assert.Contains("540525.90", cobranca.QrCode);
            Assert.True(cobranca.DataExpiracao > DateTime.Now);
            // Both parts must hold before payment: status PENDENTE and no payment date.
            Assert.Equal(("PENDENTE", (DateTime?)null), (Status(cobranca.Id).Status, Status(cobranca.Id).DataPagamento));

            // EnsureSuccessStatusCode throws on a non-success reply, which fails the test before
            // the paid check runs.
            using (var cliente = new HttpClient())
                cliente.PostAsync(EnderecosExternos.PixMatera + $"teste/qrcodes/{cobranca.Id}/pagar", null).GetAwaiter().GetResult().EnsureSuccessStatusCode();

            var paga = Status(cobranca.Id);
            Assert.Equal(("PAGO", 25.90m), (paga.Status, paga.Valor));
            Assert.NotNull(paga.DataPagamento);
        }
    }
}
