/*
 * Runs the postal-code (CEP) look-up service against a local postal service. A known code returns
 * a hyphenated, upper-cased address together with the id of a city that is already registered. A
 * code for an unregistered city adds that city. An unknown code returns null with no notification,
 * while a malformed code lets the HTTP error through as an exception.
 */
using System.Net;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Servicos
{
    /// <summary>
    /// The postal code look-up against the ViaCEP stand-in (stubs/Servicos/ViaCep.cs).
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class BuscaCepTests
    {
        private readonly BancoFixture _banco;

        public BuscaCepTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// Executar returns only notifications, so the address is captured by the lambda and
        /// returned alongside the message texts.
        /// </summary>
        private (BuscaCepViewModel, List<string>) Buscar(string cep)
        {
            BuscaCepViewModel endereco = null;
            var notificacoes = _banco.Executar<IBuscaCepApplicationService>(s => endereco = s.Buscar(cep)).Mensagens().ToList();
            return (endereco, notificacoes);
        }

        [Fact]
        public void Cep_de_cidade_cadastrada_volta_em_maiusculas_com_a_cidade()
        {
            // Eight digits go in, and the result comes back as "01001-000", with a hyphen after
            // the fifth digit.
            var (endereco, notificacoes) = Buscar("01001000");

            Assert.Empty(notificacoes);
            Assert.Equal(("01001-000", "PRAÇA DA SÉ", "LADO ÍMPAR", "SÉ", "SÃO PAULO", "SP"),
                (endereco.Cep, endereco.Logradouro, endereco.Complemento, endereco.Bairro, endereco.Localidade, endereco.Uf));
            // CidadeId must be the id of the city already in the database, not a newly created
            // one.
            Assert.Equal(new Guid("f0b8032c-19a7-51a2-842d-e9e1faccc14b"), endereco.CidadeId);
        }

        [Fact]
        public void Cep_de_cidade_fora_da_lista_cadastra_a_cidade()
        {
            var (endereco, notificacoes) = Buscar("78899000");

            Assert.Empty(notificacoes);
            // CidadeId is nullable; it is set here because the look-up registered the missing
            // city, which is then read back by that id.
            var cidade = _banco.Consultar<ICidadeApplicationService, CidadeViewModel>(s => s.RecuperarPorID(endereco.CidadeId.Value));
            Assert.Equal(("BOA ESPERANÇA DO NORTE", "MT", "5101837"), (cidade.NomeCidade, cidade.Uf, cidade.CodigoIbge));
        }

        [Fact]
        public void Cep_desconhecido_volta_nulo_e_cep_mal_formado_lanca_o_erro_http()
        {
            var (endereco, notificacoes) = Buscar("99999999");
            Assert.Null(endereco);
            Assert.Empty(notificacoes);
            // Seven digits make the service answer with an error; the WebException leaves Executar
            // instead of becoming a notification.
            var erro = Assert.Throws<WebException>(() => Buscar("0100100"));
            // The response is cast to HttpWebResponse to read the 400 status.
            Assert.Equal(HttpStatusCode.BadRequest, ((HttpWebResponse)erro.Response).StatusCode);
        }
    }
}
