/*
 * Immutable message carrying one company's accountant-delivery settings: the recipient email and
 * one on/off switch for each XML set, SPED file and report to send.
 * ConfiguracaoEnvioArquivosContadorCommandHandler copies every field, in this same order, into a
 * ConfiguracaoEnvioArquivosContador. It then inserts or updates that entity, keyed by EmpresaId.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Configuracao.Commands.ConfiguracaoEnvioArquivosContadorCommand
{
    public class AtualizarConfiguracaoEnvioArquivosContadorCommand : Command
    {
        /// <summary>
        /// Thirteen parameters, eleven of them adjacent bools. Callers must keep the positional
        /// order exactly, because swapping two flags still compiles and silently changes which file
        /// is sent.
        /// </summary>
        public AtualizarConfiguracaoEnvioArquivosContadorCommand(byte empresaId, string emailDestinatario, bool xmlCompras, bool xmlNFes, bool xmlNFCes, bool xmlCFeSat, bool spedFiscal, bool spedFiscalEstoqueMensal, bool spedContribuicoes, bool relatorioPosicaoEstoque, bool relatorioLucratividade, bool relatorioProdutosVendidosPorTributo, bool resumoLmc)
        {
            EmpresaId = empresaId;
            EmailDestinatario = emailDestinatario;
            XmlCompras = xmlCompras;
            XmlNFes = xmlNFes;
            XmlNFCes = xmlNFCes;
            XmlCFeSat = xmlCFeSat;
            SpedFiscal = spedFiscal;
            SpedFiscalEstoqueMensal = spedFiscalEstoqueMensal;
            SpedContribuicoes = spedContribuicoes;
            RelatorioPosicaoEstoque = relatorioPosicaoEstoque;
            RelatorioLucratividade = relatorioLucratividade;
            RelatorioProdutosVendidosPorTributo = relatorioProdutosVendidosPorTributo;
            ResumoLmc = resumoLmc;
        }
        /// <summary>
        /// A byte limits company ids to 0–255. The handler uses this value as the lookup key that
        /// decides between insert and update.
        /// </summary>
        public byte EmpresaId { get; private set; }
        public string EmailDestinatario { get; private set; }
        public bool XmlCompras { get; private set; }
        public bool XmlNFes { get; private set; }
        public bool XmlNFCes { get; private set; }
        public bool XmlCFeSat { get; private set; }
        public bool SpedFiscal { get; private set; }
        public bool SpedFiscalEstoqueMensal { get; private set; }
        public bool SpedContribuicoes { get; private set; }
        public bool RelatorioPosicaoEstoque { get; private set; }
        public bool RelatorioLucratividade { get; private set; }
        public bool RelatorioProdutosVendidosPorTributo { get; private set; }
        public bool ResumoLmc { get; private set; }
    }
}
