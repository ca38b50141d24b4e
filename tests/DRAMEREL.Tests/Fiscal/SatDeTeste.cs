using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Configuracao;
using DRAMEREL.ApplicationService.Services.SAT;
using DRAMEREL.ApplicationService.Services.SAT.Enums;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Vendas;
using Xunit;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// The SAT device of the run (the stand-in library, stubs/Sat), new for each run as the database
    /// is: the station's SAT settings and the company's AC association set through their services,
    /// then the device activated and associated from the SAT screen's operations.
    /// </summary>
    internal static class SatDeTeste
    {
        public const string CodigoAtivacao = "DRAMEREL01";
        public const int NumeroCaixa = 7;
        public const string Associacao = "QVNTSU5BVFVSQSBETyBBQyBERSBURVNURQ==";

        private static SATRetornoAtivarSAT _ativacao;

        /// <summary>
        /// The reply of the device's first activation in this run.
        /// </summary>
        public static SATRetornoAtivarSAT Ativado(BancoFixture banco)
        {
            if (_ativacao != null)
                return _ativacao;
            // The device keeps its state beside the tests (dllSat.estado*): a new run, a new device.
            foreach (var arquivo in Directory.GetFiles(Directory.GetCurrentDirectory(), "dllSat.estado*"))
                File.Delete(arquivo);

            var estacao = banco.Consultar<IEstacaoApplicationService, EstacaoViewModel>(s => s.RecuperarPorId(LoginCache.Estacao.Id));
            estacao.SatCodigoAtivacao = CodigoAtivacao;
            estacao.SatNumeroCaixa = NumeroCaixa;
            Assert.Empty(banco.Executar<IEstacaoApplicationService>(s => s.Atualizar(estacao)).Textos());
            banco.Consultar<IEstacaoRepository, object>(r => LoginCache.Estacao = r.RecuperarPorId(estacao.Id));

            var empresa = banco.Consultar<IEmpresaApplicationService, EmpresaViewModel>(s => s.RecuperarPorID(LoginCache.Empresa.Id));
            empresa.SATCodigoAssociacao = Associacao;
            Assert.Empty(banco.Executar<IEmpresaApplicationService>(s => s.Atualizar(empresa)).Textos());
            banco.Consultar<IEmpresaRepository, object>(r => LoginCache.Empresa = r.RecuperarPorId(LoginCache.Empresa.Id));

            var ativacao = Ativar(banco);
            var associacao = Sat(banco, s => s.AssociarAssinatura(s.GerarNumeroSessao(), "11222333000181" + LoginCache.Empresa.Pessoa.CpfCnpj.Documento, Associacao));
            Assert.Equal("13000", associacao.EEEEE);
            return _ativacao = ativacao;
        }

        /// <summary>
        /// The activation of the SAT screen: the company's CNPJ and state code, the station's code.
        /// </summary>
        public static SATRetornoAtivarSAT Ativar(BancoFixture banco) => Sat(banco, s => s.AtivarSAT(s.GerarNumeroSessao(),
            ETipoCertificado.AC_SAT_Sefaz, LoginCache.Empresa.Pessoa.CpfCnpj.Documento, LoginCache.Empresa.Pessoa.Cidade.CodigoIbge.Substring(0, 2)));

        /// <summary>
        /// A call of the SAT screen: its own scope, so its own ManipulacaoSat.
        /// </summary>
        public static T Sat<T>(BancoFixture banco, Func<ManipulacaoSat, T> chamada) => banco.Consultar(chamada);
    }
}
