/*
 * Exercises the credit check service. Each test writes the company's check settings, calls the
 * service through the fixture and reads both the returned view model and the notifications.
 * Spc.Chamadas is read before and after a call to count how many requests went out, which works
 * because xUnit does not run tests of one collection in parallel. The validity period in months
 * decides whether a stored check is reused (3) or asked again (0). Stored checks are read back
 * through the repository by the digits-only document.
 */
using DRAMEREL.ApplicationService.Interfaces.ConsultaSpc;
using DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;
using DRAMEREL.Domain.Spc.Repositories;
using DRAMEREL.Stubs.Servicos;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Externos
{
    /// <summary>
    /// Credit check by CPF/CNPJ against the SPC stand-in. No service of the program sets the
    /// company's SPC settings (Empresa.Spc*), so the test writes them in its row.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class SpcTests
    {
        private readonly BancoFixture _banco;

        public SpcTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// Writes each setting column in turn. Only the password and the validity period vary
        /// between tests, and the wrong password drives the refusal case.
        /// </summary>
        private void Configurar(string senha, int prazoMeses)
        {
            foreach (var (coluna, valor) in new (string, object)[] { ("SpcRegional", 11), ("SpcCodigoEmpresa", 40123), ("SpcSenha", senha), ("SpcSolicitante", "CAIXA 01"),
                ("SpcCodigoConsultaFisica", 301), ("SpcCodigoConsultaJuridica", 302), ("SpcPrazoValidadeConsultaMeses", prazoMeses) })
                ConfiguracaoEmpresa.Trocar(_banco, coluna, valor);
        }

        /// <summary>
        /// The service result is captured in the closure, since Executar returns only the
        /// notifications. consulta stays null when the service returns nothing, as in the rejected
        /// cases.
        /// </summary>
        private (SpcConsultaViewModel, List<string>) Consultar(string documento)
        {
            SpcConsultaViewModel consulta = null;
            var notificacoes = _banco.Executar<ISpcApplicationService>(s => consulta = s.Consulta(documento));
            return (consulta, notificacoes.Select(n => n.Value).ToList());
        }

        [Fact]
        public void Consulta_de_documento_listado_traz_os_debitos_e_e_guardada_e_a_segunda_no_prazo_nao_pergunta_de_novo()
        {
            Configurar("SPC-TESTE-123", 3);
            // Snapshot of the shared counter; later asserts compare against it, not against an
            // absolute count.
            var chamadas = Spc.Chamadas;

            var (consulta, notificacoes) = Consultar("529.982.247-25");

            Assert.Empty(notificacoes);
            // The formatted CPF comes back with its dots and dash stripped: "529.982.247-25"
            // becomes "52998224725".
            Assert.Equal("52998224725", consulta.Documento);
            Assert.Equal("ACERTA PESSOA FISICA", consulta.Retorno.NomeConsulta);
            Assert.Equal(new[] { "1250.40", "389.90" }, consulta.Retorno.Acerta.Debitos.Select(d => d.Valor));
            // Two debts of 1250.40 and 389.90 add up to the accumulated 1640.30.
            Assert.Equal(("2", "1640.30"), (consulta.Retorno.Acerta.ResumoOcorrenciaDebitos.QuantidadeDividas, consulta.Retorno.Acerta.ResumoOcorrenciaDebitos.ValorAcumulado));
            Assert.Equal("800.00", consulta.Retorno.Acerta.TitulosProtestados.Single().Valor);
            Assert.Equal(chamadas + 1, Spc.Chamadas);
            var guardada = _banco.Consultar<ISpcConsultaRepository, Domain.Spc.Entities.SpcConsulta>(r => r.RecuperarPorDocumento("52998224725"));
            Assert.Contains("CT-000451", guardada.RetornoConsulta);

            // Asked again by the plain digits within the 3-month period, no new request goes out.
            // The unchanged DataConsulta shows that the stored answer is returned.
            var (segunda, _) = Consultar("52998224725");

            Assert.Equal(chamadas + 1, Spc.Chamadas);
            Assert.Equal(consulta.DataConsulta, segunda.DataConsulta);
            Assert.Equal(2, segunda.Retorno.Acerta.Debitos.Count);
        }

        [Fact]
        public void Consulta_vencida_pergunta_de_novo_e_atualiza_a_guardada_com_o_codigo_de_pessoa_juridica()
        {
            // A period of 0 months makes the first check out of date at once, so the second one,
            // by the plain CNPJ, goes out again and replaces it.
            Configurar("SPC-TESTE-123", 0);
            var (primeira, _) = Consultar("11.444.777/0001-61");
            var chamadas = Spc.Chamadas;

            var (consulta, notificacoes) = Consultar("11444777000161");

            Assert.Empty(notificacoes);
            Assert.Equal(chamadas + 1, Spc.Chamadas);
            Assert.True(consulta.DataConsulta > primeira.DataConsulta);
            Assert.Equal("ACERTA PESSOA JURIDICA", consulta.Retorno.NomeConsulta);
            Assert.Equal("15400.00", consulta.Retorno.Acerta.RelacaoAcoesCiveis.Single().Valor);
        }

        [Fact]
        public void Documento_invalido_e_credenciais_recusadas_dao_notificacao_sem_guardar()
        {
            Configurar("SPC-TESTE-123", 3);
            var chamadas = Spc.Chamadas;
            // The first document differs from the valid CPF above only in its last digit. It, the
            // empty string and the 7-digit string are all rejected before any request, as the
            // unchanged counter shows.
            foreach (var documento in new[] { "529.982.247-24", "", "1234567" })
            {
                var (consulta, notificacoes) = Consultar(documento);
                Assert.Null(consulta);
                Assert.Contains("CPF/CNPJ inválido para a consulta ao SPC!", notificacoes);
            }
            Assert.Equal(chamadas, Spc.Chamadas);

            Configurar("SENHA-ERRADA", 3);
            var (recusada, recusa) = Consultar("11222333000181");

            Assert.Null(recusada);
            Assert.Contains("ACESSO NEGADO: REGIONAL, CODIGO OU SENHA INVALIDOS", recusa);
            // The refused check leaves no stored row for the document.
            Assert.Null(_banco.Consultar<ISpcConsultaRepository, object>(r => r.RecuperarPorDocumento("11222333000181")));
        }
    }
}
