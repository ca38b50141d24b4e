/*
 * Runs the SAT screen's operations through the Sat helper, each on a device first brought to the
 * activated state by Ativado. Each operation that takes a session number gets a new one from
 * GerarNumeroSessao. The activation code is CodigoAtivacao, except where a wrong code is passed on
 * purpose. Results are checked by their EEEEE return code, with its message where there is one.
 * State changes are confirmed by reading the operational status afterwards, so each status read
 * must follow the operation it checks.
 */
using DRAMEREL.ApplicationService.Services.SAT;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Tests.Banco;
using System.Text;
using System.Xml;
using Xunit;
using static DRAMEREL.Tests.Fiscal.SatDeTeste;
using Estado = DRAMEREL.ApplicationService.Services.SAT.SATRetornoConsultarStatusOperacional.enumEstadoOperacao;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// The SAT screen's operations through ManipulacaoSat, on the device of the run: the
    /// activation code is the station's, except where the screen asks the user for it.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class EquipamentoSatTests
    {
        private readonly BancoFixture _banco;

        public EquipamentoSatTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// Queries the device again on every call, so each read reflects the latest operation.
        /// </summary>
        private SATRetornoConsultarStatusOperacional Status() => Sat(_banco, s => s.AtualizarStatusOperacional());

        [Fact]
        public void Equipamento_ativado_com_o_codigo_da_estacao_nao_e_ativado_de_novo()
        {
            // Ativado is read twice and both reads must give the success pair, while a direct
            // Ativar afterwards gets 04003, already activated.
            Assert.Equal(("04000", "Ativado corretamente."), (Ativado(_banco).EEEEE, Ativado(_banco).mensagem));

            var novamente = Ativar(_banco);

            Assert.Equal(("04003", "SAT já ativado."), (novamente.EEEEE, novamente.mensagem));
        }

        [Fact]
        public void Status_informa_o_equipamento_conectado_desbloqueado_e_suas_datas()
        {
            Ativado(_banco);

            var status = Status();

            Assert.True(status.Retorno);
            Assert.True(status.Online);
            // The current date and the certificate issue date are both today, and the count of
            // days without contact with SEFAZ is 0.
            Assert.Equal(("10000", Estado.Desbloqueado, DateTime.Today, DateTime.Today, 0), (status.EEEEE, status.EstadoOperacao, status.DataAtual.Date, status.CertificaoEmissao, status.DiasSemComunicacaoSefaz));
            Assert.True(status.CertificadoVencimento > DateTime.Today);
        }

        [Fact]
        public void Teste_fim_a_fim_emite_um_cupom_de_teste_do_equipamento()
        {
            Ativado(_banco);
            var cnpj = LoginCache.Empresa.Pessoa.CpfCnpj.Documento;
            var venda = new XmlDocument();
            // A minimal sale with one item of 3.0000 × 2.50 and a payment of 10.00. The emitter
            // CNPJ is the logged-in company's, and numeroCaixa is formatted to three digits, for
            // example 1 becomes "001".
            venda.LoadXml($"<CFe><infCFe versaoDadosEnt=\"0.07\"><ide><CNPJ>11222333000181</CNPJ><signAC>{Associacao}</signAC><numeroCaixa>{NumeroCaixa:000}</numeroCaixa></ide>" +
                $"<emit><CNPJ>{cnpj}</CNPJ><IE>ISENTO</IE><indRatISSQN>N</indRatISSQN></emit><dest/><det nItem=\"1\"><prod><cProd>1</cProd><xProd>TESTE</xProd><NCM>22021000</NCM>" +
                "<CFOP>5102</CFOP><uCom>UN</uCom><qCom>3.0000</qCom><vUnCom>2.50</vUnCom><indRegra>A</indRegra></prod><imposto><ICMS><ICMSSN102><Orig>0</Orig><CSOSN>102</CSOSN></ICMSSN102></ICMS>" +
                "<PIS><PISSN><CST>49</CST></PISSN></PIS><COFINS><COFINSSN><CST>49</CST></COFINSSN></COFINS></imposto></det><total/><pgto><MP><cMP>01</cMP><vMP>10.00</vMP></MP></pgto></infCFe></CFe>");

            var teste = Sat(_banco, s => s.TestaFimAFim(s.GerarNumeroSessao(), venda));

            Assert.Equal("09000", teste.EEEEE);
            var cupom = new XmlDocument();
            // The returned coupon is Base64 of UTF-8 XML.
            cupom.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(teste.arquivoCFeBase64)));
            // Drops the first three characters of chaveConsulta; the rest must equal the coupon Id
            // after its "CFe" prefix.
            var chave = teste.chaveConsulta.Substring(3);
            // vCFe is 3.0000 × 2.50 = 7.50; the higher payment of 10.00 does not change it.
            Assert.Equal(("CFe" + chave, "59", teste.numDocFiscal, "7.50"),
                (cupom.SelectSingleNode("CFe/infCFe/@Id").Value, chave.Substring(20, 2), cupom.SelectSingleNode("CFe/infCFe/ide/nCFe").InnerText, cupom.SelectSingleNode("CFe/infCFe/total/vCFe").InnerText));
        }

        [Fact]
        public void Codigo_de_ativacao_errado_e_recusado_pelo_equipamento()
        {
            Ativado(_banco);

            var bloqueio = Sat(_banco, s => s.BloquearSAT(s.GerarNumeroSessao(), "CODIGO-ERRADO"));

            // A wrong code gets 16001 and leaves the device unlocked.
            Assert.Equal(("16001", "Código de ativação inválido."), (bloqueio.EEEEE, bloqueio.mensagem));
            Assert.Equal(Estado.Desbloqueado, Status().EstadoOperacao);
        }

        [Fact]
        public void Equipamento_bloqueado_pelo_contribuinte_e_desbloqueado()
        {
            Ativado(_banco);

            // Lock, then unlock, each with the station's code. The status is read after each step,
            // and the unlock depends on the lock before it.
            Assert.Equal("16000", Sat(_banco, s => s.BloquearSAT(s.GerarNumeroSessao(), CodigoAtivacao)).EEEEE);
            Assert.Equal(Estado.BloqueioContribuinte, Status().EstadoOperacao);
            Assert.Equal("17000", Sat(_banco, s => s.DesbloquearSAT(s.GerarNumeroSessao(), CodigoAtivacao)).EEEEE);
            Assert.Equal(Estado.Desbloqueado, Status().EstadoOperacao);
        }
    }
}
