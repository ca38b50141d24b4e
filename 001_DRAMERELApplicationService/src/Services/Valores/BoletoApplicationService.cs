using System;
using System.Collections.Generic;
using System.Linq;

using AutoMapper;

using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.Services.Valores.Boletos.Bradesco;
using DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter;
using DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.Api;
using DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Valores.Commands.BoletoCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;
using Include.Core.Enums;
using Include.Core.Helper;

namespace DRAMEREL.ApplicationService.Services.Valores
{
    /// <summary>
    /// Slips by the bank of the account, from its first wallet: Bradesco's take the wallet's next
    /// number and their bar code is computed here, then they go to the bank in a CNAB 400 remittance
    /// file; Banco Inter's are registered online and the bank gives number, bar code and line. A row
    /// is stored per receivable (wallet and number): a slip is read back from its receivables.
    /// </summary>
    public class BoletoApplicationService : IBoletoApplicationService
    {
        private const string Bradesco = "237";
        private const string Inter = "077";

        private IBus _bus;
        private IMapper _mapper;
        private IBoletoRepository _boletoRepository;
        private IContaBancoRepository _contaBancoRepository;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public BoletoApplicationService(IBus bus, IMapper mapper, IBoletoRepository boletoRepository, IContaBancoRepository contaBancoRepository, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _bus = bus;
            _mapper = mapper;
            _boletoRepository = boletoRepository;
            _contaBancoRepository = contaBancoRepository;
            _notifications = notifications;
        }

        /// <summary>
        /// Fills the slip given (number, bar code, line and, for Banco Inter, the PDF) and stores it.
        /// </summary>
        public void Incluir(BoletoViewModel boleto)
        {
            var conta = _contaBancoRepository.RecuperarPorId(boleto.Cedente.Id);
            var banco = conta?.ContaBancoTabela.NumeroBanco ?? "";
            if (banco != Bradesco && !banco.StartsWith(Inter) || !conta.ContaBancoCarteiras.Any())
                _bus.RaiseEvent(new DomainNotification("Cedente", "Boletos são emitidos somente por uma carteira do Bradesco ou do Banco Inter."));
            if (!boleto.FinanceiroValorId.Any())
                _bus.RaiseEvent(new DomainNotification("FinanceiroValorId", "Informe as contas do boleto."));
            if (boleto.Valor <= 0)
                _bus.RaiseEvent(new DomainNotification("Valor", "Informe o valor do boleto."));
            if (_notifications.HasNotifications())
                return;

            var carteira = conta.ContaBancoCarteiras.First();
            boleto.Cedente = _mapper.Map<ContaBancoViewModel>(conta);
            boleto.NossoNumero = (carteira.UltimoBoleto + 1).ToString("00000000000");
            if (banco == Bradesco)
            {
                Calcular(boleto);
            }
            else
            {
                // Our number goes as the bank's "seuNumero"; the bank answers with its own.
                var api = new ApiBancoInterBoletos(conta.NumeroConta);
                var registrado = api.Novo(new BoletoInterViewModel(_mapper.Map<BoletoInter>(boleto)));
                if (string.IsNullOrEmpty(registrado?.NossoNumero))
                {
                    _bus.RaiseEvent(new DomainNotification("NossoNumero", "O Banco Inter não registrou o boleto."));
                    return;
                }

                boleto.NossoNumero = registrado.NossoNumero;
                boleto.CodigoBarra = registrado.CodigoBarras;
                boleto.LinhaDigitavel = registrado.LinhaDigitavel;
                boleto.Pdf = Convert.FromBase64String(api.DownloadPdf(registrado.NossoNumero)?.Pdf ?? "");
            }

            _bus.SendCommand(new InserirBoletoCommand(carteira.Id, int.Parse(boleto.NossoNumero), carteira.UltimoBoleto + 1, boleto.FinanceiroValorId));
        }

        public List<BoletoViewModel> ObterBoletosPendentesPorCpfCnpjPagador(string documento)
        {
            return Boletos(_boletoRepository.RecuperarPendentesPorCpfCnpjPagador(documento));
        }

        /// <summary>
        /// The slip the receivable is in, with all its receivables; null when it has none.
        /// </summary>
        public BoletoViewModel ObterBoletoPorFinanceiroValorId(Guid fincanceiroValorId)
        {
            return Boletos(_boletoRepository.RecuperarBoletoPorFinanceiroValorId(fincanceiroValorId)).FirstOrDefault();
        }

        /// <summary>
        /// A slip row is keyed by its receivable's id, so this is the read by receivable.
        /// </summary>
        public BoletoViewModel ObterBoletoPorFinanceiroValorBoletoId(Guid fincanceiroValorBoletoId)
        {
            return ObterBoletoPorFinanceiroValorId(fincanceiroValorBoletoId);
        }

        /// <summary>
        /// Bradesco's CNAB 400 file of the account's slips no file held yet: header, one detail a
        /// slip, trailer, under the first wallet's next remittance number, which it then advances.
        /// </summary>
        public string GerarArquivoEnvioPorBancoContaId(Guid bancoContaId)
        {
            var conta = _contaBancoRepository.RecuperarPorId(bancoContaId);
            if (conta?.ContaBancoTabela.NumeroBanco != Bradesco || !conta.ContaBancoCarteiras.Any())
            {
                _bus.RaiseEvent(new DomainNotification("BancoContaId", "O arquivo de remessa é de uma carteira do Bradesco."));
                return "";
            }

            var boletos = Boletos(_boletoRepository.RecuperarNaoEnviadosPorContaBancoId(bancoContaId));
            if (!boletos.Any())
            {
                _bus.RaiseEvent(new DomainNotification("BancoContaId", "Não há boletos a enviar."));
                return "";
            }

            var carteira = conta.ContaBancoCarteiras.First();
            var remessa = carteira.UltimaRemessa + 1;
            var linhas = new List<string>
            {
                "01REMESSA01" + Texto("COBRANCA", 15) + Numero(carteira.CodigoConvenio, 20) + Texto(conta.Cedente, 30) + Bradesco + Texto("BRADESCO", 15)
                + DateTime.Today.ToString("ddMMyy") + Texto("", 8) + "MX" + Numero(remessa.ToString(), 7) + Texto("", 277) + "000001"
            };
            linhas.AddRange(boletos.Select((boleto, i) => Detalhe(boleto, i + 2)));
            linhas.Add("9" + Texto("", 393) + Numero((linhas.Count + 1).ToString(), 6));

            _bus.SendCommand(new RemessaBoletoCommand(carteira.Id, remessa, boletos.SelectMany(x => x.FinanceiroValorId).ToList()));
            return _notifications.HasNotifications() ? "" : string.Join("\r\n", linhas) + "\r\n";
        }

        /// <summary>
        /// One slip for each wallet and number: payer and emission of its first receivable, the
        /// earliest due date, the sum of the values; Banco Inter's bar code and line come from the bank.
        /// </summary>
        private List<BoletoViewModel> Boletos(IEnumerable<FinanceiroValorBoleto> linhas)
        {
            var boletos = new List<BoletoViewModel>();
            foreach (var linhasBoleto in linhas.GroupBy(x => (x.ContaBancoCarteiraId, x.NossoNumero)))
            {
                var linha = linhasBoleto.First();
                var boleto = new BoletoViewModel
                {
                    Cedente = _mapper.Map<ContaBancoViewModel>(linha.ContaBancoCarteira.ContaBanco),
                    Sacado = _mapper.Map<PessoaViewModel>(linha.FinanceiroValor.Financeiro.Pessoa),
                    NossoNumero = linha.NossoNumero.ToString("00000000000"),
                    DataVencimento = linhasBoleto.Min(x => x.FinanceiroValor.DataVencimento),
                    DataProcessamento = linha.FinanceiroValor.Financeiro.DataLancamento,
                    Valor = linhasBoleto.Sum(x => x.FinanceiroValor.Valor),
                    FinanceiroValorId = linhasBoleto.Select(x => x.FinanceiroValorId).ToList()
                };
                boleto.Cedente.ContaBancoCarteiras = new List<ContaBancoCarteiraViewModel> { _mapper.Map<ContaBancoCarteiraViewModel>(linha.ContaBancoCarteira) };

                if (boleto.Cedente.ContaBancoTabela.NumeroBanco == Bradesco)
                {
                    Calcular(boleto);
                }
                else
                {
                    var recuperado = new ApiBancoInterBoletos(boleto.Cedente.NumeroConta).RecuperarBoleto(boleto.NossoNumero);
                    boleto.CodigoBarra = recuperado?.CodigoBarras;
                    boleto.LinhaDigitavel = recuperado?.LinhaDigitavel;
                }

                boletos.Add(boleto);
            }

            return boletos;
        }

        private void Calcular(BoletoViewModel boleto)
        {
            var bradesco = _mapper.Map<BoletoBradesco>(boleto);
            boleto.DigitoVerificadorCodigoBarra = bradesco.DigitoVerificadorCodigoBarra;
            boleto.CodigoBarra = bradesco.CodigoBarra;
            boleto.NossoNumeroImpressao = bradesco.NossoNumeroImpressao;
            boleto.LinhaDigitavel = bradesco.LinhaDigitavel;
        }

        /// <summary>
        /// Bradesco's detail record (type 1) of a slip the company prints itself: the wallet's fine,
        /// interest a day (from its monthly rate) and protest days. The account's check digit is not
        /// stored, so its place holds 0.
        /// </summary>
        private static string Detalhe(BoletoViewModel boleto, int sequencia)
        {
            var carteira = boleto.Cedente.ContaBancoCarteiras[0];
            var documento = boleto.Sacado.CpfCnpj.RetornaNumeros();
            return "1" + Numero("", 19) + "0" + Numero(carteira.Carteira, 3) + Numero(boleto.Cedente.Agencia, 5) + Numero(boleto.Cedente.NumeroConta, 7) + "0"
                + Texto(boleto.NossoNumero, 25) + "000" + (carteira.Multa > 0 ? "2" : "0") + Valor(carteira.Multa, 4)
                + Numero(boleto.NossoNumero, 11) + boleto.NossoNumeroImpressao[^1] + Valor(0, 10) + "2N" + Texto("", 11) + "2" + Texto("", 2) + "01"
                + Numero(boleto.NossoNumero, 10) + boleto.DataVencimento.ToString("ddMMyy") + Valor(boleto.Valor, 13) + Numero("", 8) + "01N"
                + boleto.DataProcessamento.ToString("ddMMyy") + (carteira.DiasProtesto > 0 ? "06" + Numero(carteira.DiasProtesto.ToString(), 2) : "0000")
                + Valor(boleto.Valor * carteira.JurosDemora / 100 / 30, 13) + Numero("", 6) + Valor(0, 39)
                + (documento.Length > 11 ? "02" : "01") + Numero(documento, 14) + Texto(boleto.Sacado.Nome, 40)
                + Texto(boleto.Sacado.Logradouro + " " + boleto.Sacado.Numero, 40) + Texto("", 12) + Numero(boleto.Sacado.Cep, 8)
                + Texto(boleto.Observacao, 60) + Numero(sequencia.ToString(), 6);
        }

        private static string Numero(string texto, int tamanho) => (texto ?? "").RetornaNumeros().FormataTexto(tamanho, EAlinhamentoTexto.Direita, "0");

        private static string Texto(string texto, int tamanho) => (texto ?? "").LimpaTexto().ToUpper().FormataTexto(tamanho, EAlinhamentoTexto.Esquerda, " ");

        private static string Valor(decimal valor, int tamanho) => Numero(Math.Round(valor * 100).ToString("0"), tamanho);
    }
}
