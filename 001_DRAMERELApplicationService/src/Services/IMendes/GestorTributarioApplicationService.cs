/*
 * Bridges the company's product catalogue and an external tax-rules web service, for classifying
 * products and their taxes. Each outgoing call goes through EnviarDadosImendes, which POSTs JSON,
 * optionally logs both request and response to disk, and turns any failure into a bus notification
 * plus an empty string that callers test for. Product batches are numbered by CriarImendesEnvio so
 * that ProcessarLote can match the service's answers back to local products and record them with a
 * single command. Operations that do not send products wrap an operation name and a payload in
 * ImendesEnviaRecebeDados and post it to a second endpoint. Company identity comes from
 * LoginCache, so a logged-in company must be set before any call.
 */
using DRAMEREL.ApplicationService.Handlers;
using AutoMapper;
using Include.Core.Helper;
using Newtonsoft.Json;
using DRAMEREL.ApplicationService.Interfaces.Imendes;
using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Imendes;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.GestorTributario.Commands;
using DRAMEREL.Domain.GestorTributario.Repositories;
using DRAMEREL.Domain.Pedido.Repositories;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace DRAMEREL.ApplicationService.Services.IMendes
{
    public class GestorTributarioApplicationService : IGestorTributarioApplicationService
    {
        IVendaRepository _vendaRepository;
        IImendesRepository _imendesRepository;
        IProdutoRepository _produtoReposository;
        IBus _bus;
        IMapper _mapper;
        IDomainNotificationHandler<DomainNotification> _notifications;

        /// <summary>
        /// Two endpoints share one base address: EnviaRecebeDados takes an operation name with its
        /// payload, and Saneamento takes a numbered product batch.
        /// </summary>
        private string _urlEnviaRecebeDados = EnderecosExternos.GestorTributario + "v1/public/EnviaRecebeDados";
        private string _urlSaneamento = EnderecosExternos.GestorTributario + "v1/public/Saneamento";

        public GestorTributarioApplicationService(IVendaRepository vendaRepository, IImendesRepository imendesRepository, IProdutoRepository produtoRepository, IBus bus, IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _vendaRepository = vendaRepository;
            _imendesRepository = imendesRepository;
            _produtoReposository = produtoRepository;
            _bus = bus;
            _mapper = mapper;
            _notifications = notifications;
        }

        /// <summary>
        /// Asks the service for the access history of the company CNPJ taken from the request
        /// header. It returns null when the call failed, and EnviarDadosImendes has already raised
        /// the notification.
        /// </summary>
        public ImendesHistoricoAcessoViewModel HistoricoAcesso()
        {
            var dados = new ImendesEnviaRecebeDados("HISTORICOACESSO", CabecalhoEnvio().Cnpj);
            var json = EnviarDadosImendes(_urlEnviaRecebeDados, JsonConvert.SerializeObject(dados));
            if (string.IsNullOrEmpty(json))
                return null;

            return JsonConvert.DeserializeObject<ImendesHistoricoAcessoViewModel>(json);
        }

        /// <summary>
        /// Reads only local repository data and makes no HTTP call. The status part stays unset
        /// when the repository has none, and each pending product becomes a view model with pauta
        /// and IVA forced to zero.
        /// </summary>
        public ImendesPendenciaViewModel Pendencia()
        {
            var retorno = new ImendesPendenciaViewModel();

            var status = _imendesRepository.Status(LoginCache.Empresa.Id);
            if (status != null)
                retorno.Status = new ImendesStatusViewModel() { DataPendente = status.DataPendente, DataUltimoEnvio = status.DataUltimoEnvio };

            var produtos = _imendesRepository.ObterProdutosPendentes(LoginCache.Empresa.Id);
            // PIS/COFINS CST enums are sent as two-digit text, so a value of 1 becomes "01" and 50
            // stays "50".
            produtos.ForEach(x => retorno.Pendentes.Add(new ImendesProdutoViewModel
            {
                ProdutoId = x.ProdutoId,
                AliquotaIcms = x.AliquotaIcms,
                CodigoBarra = x.CodigoBarra,
                Tributo = x.Tributo,
                Ncm = x.Ncm,
                Cest = x.Cest,
                NomeProduto = x.NomeProduto,
                PisCofinsCstCompra = ((int)x.PisCofinsCstCompra).ToString("00"),
                PisCofinsCstVenda = ((int)x.PisCofinsCstVenda).ToString("00"),
                PrecoVenda = x.PrecoVenda,
                PisCofinsNaturezaReceita = x.PisCofinsNaturezaReceita,
                ReducaoIcms = x.ReducaoIcms,
                ValorPautaST = 0,
                Iva = 0
            }));

            return retorno;
        }

        /// <summary>
        /// Every request carries Login and Senha headers. It returns the raw response body, or an
        /// empty string after raising an "Erro" notification when any exception occurs, so it never
        /// throws to its callers.
        /// </summary>
        private string EnviarDadosImendes(string url, string dados)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/json";
            // The length is the UTF-8 byte count, and the writer below uses UTF-8 without a
            // byte-order mark. A writer that emitted a BOM would write three bytes more than the
            // declared length.
            httpWebRequest.ContentLength = Encoding.UTF8.GetByteCount(dados);
            httpWebRequest.Headers.Add("Login", "00000000000000");
            httpWebRequest.Headers.Add("Senha", "<SENHA_GESTOR_TRIBUTARIO>");

            // Both log files share a stem made of the timestamp to the second, so two calls in the
            // same second overwrite each other's logs.
            var arqDados = $"C:\\Temp\\Imendes\\{DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss")}";

            // The request is logged before sending, so it is kept even when the call then fails.
            SalvarArquivo(arqDados + "_Envio.json", dados);

            try
            {
                var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream(), new UTF8Encoding(false));
                streamWriter.Write(dados);
                streamWriter.Close();

                // GetResponse throws a WebException for error HTTP statuses as well as for network
                // failures, so both end in the catch below.
                var response = httpWebRequest.GetResponse();
                StreamReader streamReader = new StreamReader(response.GetResponseStream());
                string resultado = streamReader.ReadToEnd();
                streamReader.Close();

                Console.WriteLine(dados);
                Console.WriteLine(resultado);

                // The response is logged only when the call succeeded.
                SalvarArquivo(arqDados + "_Retorno.json", resultado);

                return resultado;
            }
            catch (Exception err)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível consultar o servidor do gestor tributário!" +
                    Strings.CrLf() + "Mensagem: " + err.Message));
            }

            return "";
        }

        /// <summary>
        /// Logging is switched on only by the existence of the folder, which is never created here.
        /// An existing file with the same name is overwritten.
        /// </summary>
        private void SalvarArquivo(string arquivo, string conteudo)
        {
            if (!Directory.Exists("C:\\Temp\\Imendes\\"))
                return;

            using (var writer = new StreamWriter(arquivo, false))
            {
                writer.Write(conteudo);
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Builds the request header from the logged-in company: document, state of its city, tax
        /// regime and CNAE. While a debugger is attached it uses fixed header values instead.
        /// </summary>
        private ImendesCabecalhoEnvio CabecalhoEnvio()
        {
            if (Debugger.IsAttached)
                return new ImendesCabecalhoEnvio("00000000000000", "SP", Domain.Cadastros.Enums.ERegimeTributario.SimplesNacional, "6202300", "", "2");

            return new ImendesCabecalhoEnvio(LoginCache.Empresa.Pessoa.CpfCnpj.Documento,
                LoginCache.Empresa.Pessoa.Cidade.UF,
                LoginCache.Empresa.RegimeTributario,
                LoginCache.Empresa.Cnae,
                "",
                "2");
        }

        /// <summary>
        /// Numbers the products 1, 2, 3 and so on in list order, writing into the caller's own view
        /// models. ProcessarLote depends on these ids to match returned products, so a list of
        /// three gets ids 1 to 3 whatever ids it carried before.
        /// </summary>
        private ImendesEnvio CriarImendesEnvio(List<ImendesProdutoViewModel> produtos)
        {
            var envio = new ImendesEnvio(CabecalhoEnvio());

            var cont = 0;
            foreach (var produto in produtos)
            {
                cont++;
                produto.Id = cont;
                envio.Produtos.Add(produto);
            }

            return envio;
        }

        /// <summary>
        /// Batches of up to 2000 items are sent, exactly 2000 included. With 2001 it raises a
        /// notification and returns null without calling the service.
        /// </summary>
        public List<ImendesProdutoProcessadoViewModel> Processar(List<ImendesProdutoViewModel> produtos)
        {
            if (produtos.Count > 2000)
            {
                _bus.RaiseEvent(new DomainNotification("Error", "A quantidade máxima de produtos é de 2000 itens!"));
                return null;
            }

            return ProcessarLote(produtos);
        }

        /// <summary>
        /// Sends one batch and records the outcome. It builds one InserirImendesEnvioCommand from
        /// the response header, adds one entry per sent product, dispatches it, and then returns
        /// the products the service returned.
        /// </summary>
        private List<ImendesProdutoProcessadoViewModel> ProcessarLote(List<ImendesProdutoViewModel> lote)
        {
            var envio = CriarImendesEnvio(lote);
            var retorno = EnviarDadosImendes(_urlSaneamento, JsonConvert.SerializeObject(envio));
            if (retorno == "")
                return null;

            var dados = JsonConvert.DeserializeObject<ImendesRetorno>(retorno);

            var cmd = new InserirImendesEnvioCommand(dados.Cabecalho.QuantidadeProdutosEnviados,
                dados.Cabecalho.QuantidadeProdutosRetornados,
                dados.Cabecalho.QuantidadeProdutosPendentesCodigoBarra,
                dados.Cabecalho.QuantidadeProdutosPendentesCodigoInterno,
                dados.Cabecalho.CodigoTransacao,
                dados.Cabecalho.DataPendenteMaisAntiga);


            // Each sent product gets an entry even when the service returned nothing for its id;
            // that entry then carries a null result.
            foreach (var produto in lote)
            {
                ImendesEnvioProdutoRetornoCommand imendesRetorno = null;
                // The match uses the sequential Id assigned in CriarImendesEnvio, not the
                // product's own Guid.
                var retImendes = dados.Produtos.Where(x => x.Id == produto.Id).FirstOrDefault();
                if (retImendes != null)
                    imendesRetorno = new ImendesEnvioProdutoRetornoCommand(retImendes.Ncm, retImendes.Cest.RetornaNumeros(), retImendes.CfopCompra,
                        retImendes.CfopVenda, retImendes.CstIcms, retImendes.Csosn, retImendes.ModalidadeBaseCalculoICMS,
                        retImendes.AliquotaIcms, retImendes.AliquotaIcmsPDV, retImendes.ReducaoIcms, retImendes.ReducaoIcmsST,
                        retImendes.ModalidadeBaseCalculoST, retImendes.AliquotaIcmsSt, retImendes.MVAST, retImendes.vPautaSt, retImendes.AliquotaIpi,
                        "", retImendes.PisCofinsCstEntrada, retImendes.PisCofinsCstSaida, retImendes.PisCofinsNaturezaReceita, retImendes.SimboloIcms,
                        retImendes.CodigoANP);

                cmd.EnvioProdutos.Add(new ImendesEnvioProdutoCommand(produto.ProdutoId, imendesRetorno));
            }

            // The command is sent before the header message is checked, so a batch the service
            // marks with an error is still recorded.
            _bus.SendCommand(cmd);

            // A message other than "OK" becomes an error notification, but the returned products
            // are still passed back. The comparison is case-sensitive here.
            if (!string.IsNullOrEmpty(dados.Cabecalho.Mensagem) && dados.Cabecalho.Mensagem != "OK")
            {
                _bus.RaiseEvent(new DomainNotification("Erro", dados.Cabecalho.Mensagem));
            }

            return dados.Produtos;
        }

        /// <summary>
        /// Builds the batch payload for a period without sending it.
        /// </summary>
        public ImendesEnvio ImendesEnvio(DateTime dataInicial, DateTime dataFinal)
        {
            return CriarImendesEnvio(ListaDeProdutos(dataInicial, dataFinal));
        }

        /// <summary>
        /// Lists every product whose NCM is not "99999999", ordered by name, skipping those without
        /// a stock record for the current company. PrecoVenda holds the product's summed net sales
        /// total for the period, not a unit price: sales of 10 and 15 give 25, and no sales give 0.
        /// </summary>
        private List<ImendesProdutoViewModel> ListaDeProdutos(DateTime dataInicial, DateTime dataFinal)
        {
            // Moves the end to 23:59:59 of its day so the whole final day counts; the start date
            // is used as given.
            dataFinal = new DateTime(dataFinal.Year, dataFinal.Month, dataFinal.Day, 23, 59, 59);//pegar o último segundo do dia

            // The sales summary is materialised once and then filtered per product in memory.
            var vendas = _vendaRepository.ResumoProdutosVendidosPeriodo(LoginCache.Empresa.Id, dataInicial, dataFinal)
                .ToList();

            var ret = new List<ImendesProdutoViewModel>();

            var produtosDisponiveis = _produtoReposository.RecuperarTodos(new ProdutoFiltroCommand()).Where(x => x.Ncm != "99999999")
                .OrderBy(x => x.NomeProduto);

            foreach (var produto in produtosDisponiveis)
            {
                var estoque = produto.Estoques.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();
                if (estoque == null)
                    continue;

                var totalVenda = vendas.Where(x => x.ProdutoId == produto.Id).Sum(x => x.TotalLiquido);

                ret.Add(new ImendesProdutoViewModel
                {
                    ProdutoId = produto.Id,
                    CodigoBarra = produto.CodigoBarra,
                    NomeProduto = produto.NomeProduto,
                    Ncm = produto.Ncm,
                    Cest = produto.Cest,
                    PisCofinsCstVenda = ((int)produto.PisCofinsCstVenda).ToString("00"),
                    PisCofinsNaturezaReceita = produto.PisCofinsNaturezaReceita,
                    PisCofinsCstCompra = ((int)produto.PisCofinsCstCompra).ToString("00"),
                    Tributo = estoque.Tributo,
                    AliquotaIcms = estoque.AliquotaIcms,
                    ReducaoIcms = estoque.ReducaoIcms,
                    PrecoVenda = totalVenda
                });
            }


            return ret;
        }

        /// <summary>
        /// Asks the service to drop returned products by id. The product list is serialized to a
        /// JSON string first, and that string becomes the payload inside the operation wrapper,
        /// which is serialized again.
        /// </summary>
        public void RemoverProdutosDevolvido(List<int> ids)
        {
            var cabecalho = new ImendesRemoverProdutosDevolvidos();
            cabecalho.Cnpj = CabecalhoEnvio().Cnpj;
            ids.ForEach(x => cabecalho.Produtos.Add(new ImendesRemoverProdutoDevolvido(x)));

            var json = EnviarDadosImendes(_urlEnviaRecebeDados,
                JsonConvert.SerializeObject(new ImendesEnviaRecebeDados("REMOVEDEVOLVIDOS", JsonConvert.SerializeObject(cabecalho))));
            // An empty body gets its own notification, on top of the one EnviarDadosImendes raises
            // when an exception occurs.
            if (string.IsNullOrEmpty(json))
            {
                _bus.RaiseEvent(new DomainNotification("", "Não foi possível consumir o serviço para remover os produtos devolvidos!"));
                return;
            }
            var retorno = JsonConvert.DeserializeObject<ImendesRemoverProdutosDevolvidosRetorno>(json);
            if (!retorno.Sucesso)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", retorno.Mensagem));
            }
        }

        /// <summary>
        /// Fetches the products the service reports as changed, finds them among local products,
        /// and resubmits them through Processar so the new results are recorded. Success is
        /// announced only when no notification was raised along the way.
        /// </summary>
        public void ProcessarProdutosAlterados()
        {
            var cabecalho = CabecalhoEnvio();
            // The payload is plain text of the form "CNPJ|UF", not JSON.
            var doc = $"{cabecalho.Cnpj}|{cabecalho.Uf}";
            var json = EnviarDadosImendes(_urlEnviaRecebeDados, JsonConvert.SerializeObject(new ImendesEnviaRecebeDados("ALTERADOS", doc)));
            if (string.IsNullOrEmpty(json))
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível consumir o serviço para buscar produtos alterados!"));
                return;
            }

            var retorno = JsonConvert.DeserializeObject<ImendesProdutosAlteradosRetorno>(json);
            // Here the "OK" check ignores case, unlike ProcessarLote and Buscar.
            if (retorno.Cabecalho.Mensagem.ToUpper() != "OK")
            {
                _bus.RaiseEvent(new DomainNotification("Erro", retorno.Cabecalho.Mensagem));
                return;
            }

            // Zero changes is reported as a "Mensagem" notification, so callers checking for
            // notifications will see one even though nothing failed.
            if (retorno.Cabecalho.ProdutosRetornados == 0)
            {
                _bus.RaiseEvent(new DomainNotification("Mensagem", "Não existem produtos atualizados no momento!"));
                return;
            }

            var produtos = _produtoReposository.RecuperarTodos(new ProdutoFiltroCommand()).OrderBy(x => x.NomeProduto);
            var envio = new List<ImendesProdutoViewModel>();
            foreach (var prod in retorno.Produtos)
            {
                // Codes shorter than 20 characters are read as barcodes and may match several
                // local products or none; longer codes are parsed as the product's Guid. A
                // 13-digit EAN takes the first branch and a 36-character GUID string the second.
                if (prod.Codigo.Length < 20)//código de barra
                {
                    var listaProdutos = produtos.Where(x => x.CodigoBarra == prod.Codigo).ToList();
                    foreach (var produto in listaProdutos)
                    {
                        var estoque = produto.Estoques.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();
                        if (estoque == null)
                            continue;

                        envio.Add(
                            new ImendesProdutoViewModel
                            {
                                ProdutoId = produto.Id,
                                CodigoBarra = produto.CodigoBarra,
                                NomeProduto = produto.NomeProduto,
                                Ncm = produto.Ncm,
                                Cest = produto.Cest,
                                PisCofinsCstVenda = ((int)produto.PisCofinsCstVenda).ToString("00"),
                                PisCofinsNaturezaReceita = produto.PisCofinsNaturezaReceita,
                                PisCofinsCstCompra = ((int)produto.PisCofinsCstCompra).ToString("00"),
                                Tributo = estoque.Tributo,
                                AliquotaIcms = estoque.AliquotaIcms,
                                ReducaoIcms = estoque.ReducaoIcms,
                                PrecoVenda = 0
                            }
                            );
                    }
                }
                else
                {
                    var produto = produtos.Where(x => x.Id == Guid.Parse(prod.Codigo)).FirstOrDefault();
                    if (produto == null)
                        continue;

                    var estoque = produto.Estoques.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();
                    if (estoque == null)
                        continue;

                    envio.Add(
                            new ImendesProdutoViewModel
                            {
                                ProdutoId = produto.Id,
                                CodigoBarra = produto.CodigoBarra,
                                NomeProduto = produto.NomeProduto,
                                Ncm = produto.Ncm,
                                Cest = produto.Cest,
                                PisCofinsCstVenda = ((int)produto.PisCofinsCstVenda).ToString("00"),
                                PisCofinsNaturezaReceita = produto.PisCofinsNaturezaReceita,
                                PisCofinsCstCompra = ((int)produto.PisCofinsCstCompra).ToString("00"),
                                Tributo = estoque.Tributo,
                                AliquotaIcms = estoque.AliquotaIcms,
                                ReducaoIcms = estoque.ReducaoIcms,
                                PrecoVenda = 0
                            }
                        );
                }
            }

            // When no returned code matched a product stocked by the current company, nothing is
            // sent.
            if (envio.Count == 0)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foram localizados os produtos retornados!"));
                return;
            }

            // The returned list is ignored; results are stored by the command dispatched inside
            // ProcessarLote. Over 2000 matches makes Processar refuse and raise a notification,
            // which stops the success message below.
            Processar(envio);

            // Any notification from this request counts, including the one EnviarDadosImendes
            // raises when the batch call fails.
            if (_notifications.HasNotifications())
                return;

            // The count reported is the service's, which can differ from envio.Count when a
            // barcode matches several products or none.
            _bus.RaiseEvent(new DomainNotification("Sucesso", $"Foram atualizados {retorno.Cabecalho.ProdutosRetornados} produtos junto com o gestor tributário!"));
        }

        /// <summary>
        /// Classifies a single product with the same batch endpoint, but sends no command, so
        /// nothing is stored. It returns the first returned product, or null on a failed call or an
        /// empty result; an error message is notified yet the product is still returned.
        /// </summary>
        public ImendesProdutoProcessadoViewModel Buscar(ImendesProdutoViewModel produtoImendes)
        {
            var envio = CriarImendesEnvio(new List<ImendesProdutoViewModel>() { produtoImendes });
            var retorno = EnviarDadosImendes(_urlSaneamento, JsonConvert.SerializeObject(envio));
            if (retorno == "")
                return null;

            var dados = JsonConvert.DeserializeObject<ImendesRetorno>(retorno);

            if (!string.IsNullOrEmpty(dados.Cabecalho.Mensagem) && dados.Cabecalho.Mensagem != "OK")
            {
                _bus.RaiseEvent(new DomainNotification("Erro", dados.Cabecalho.Mensagem));
            }
            if (dados.Produtos.Count == 0)
                return null;

            return dados.Produtos[0];
        }

        /// <summary>
        /// Covers the current month from day 1 to its last day, so a 30-day month gives day 1 to
        /// day 30, which ListaDeProdutos then extends to 23:59:59.
        /// </summary>
        public List<ImendesProdutoViewModel> ObterTodosProdutos()
        {
            var hoje = DateTime.Today;
            return ListaDeProdutos(new DateTime(hoje.Year, hoje.Month, 1), new DateTime(hoje.Year, hoje.Month, DateTime.DaysInMonth(hoje.Year, hoje.Month)));
        }

    }
}
