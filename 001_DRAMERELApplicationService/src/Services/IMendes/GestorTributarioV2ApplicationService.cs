/*
 * Exchanges JSON with a remote tax-classification web service and maps the company's products to
 * and from it. Each public method builds a payload from the product repository, the sales
 * repository or the caller's list, and sends it through EnviarDadosImendes. That method can log
 * the exchange to files, and it turns any transport failure into a domain notification plus an
 * empty-string result. Replies from the Saneamento endpoint become an InserirImendesEnvioCommand
 * sent on the bus, so per-product results are stored. Every request is tied to the logged-in
 * company through LoginCache.Empresa, and callers learn of failures from notifications or null
 * results rather than exceptions.
 */
using DRAMEREL.ApplicationService.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using DRAMEREL.ApplicationService.Interfaces.Imendes;
using DRAMEREL.ApplicationService.ViewModels.Imendes;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.GestorTributario.Commands;
using DRAMEREL.Domain.GestorTributario.Repositories;
using Newtonsoft.Json;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using System.IO;
using System.Data;
using System.Reflection.Metadata;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using AutoMapper;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Core.Notifications;
using System.Diagnostics;
using Include.Core.Helper;
using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.ApplicationService.Services.IMendes
{
    /// <summary>
    /// Keeps no per-call state besides the injected dependencies, so each public method builds its
    /// request from scratch and calls can be made in any order.
    /// </summary>
    public class GestorTributarioV2ApplicationService : IGestorTributarioApplicationService
    {
        private IImendesRepository _imendesRepository;
        private IBus _bus;
        private readonly IMapper _mapper;
        private IProdutoRepository _produtoReposository;
        private IVendaRepository _vendaRepository;
        /// <summary>
        /// Only read by ProcessarProdutosAlterados, to tell whether Processar raised any
        /// notification before a success message is published.
        /// </summary>
        private IDomainNotificationHandler<DomainNotification> _notifications;
        /// <summary>
        /// EnviaRecebeDados is a command-style endpoint whose operation is picked by the first
        /// argument of ImendesEnviaRecebeDados, while Saneamento receives a full product batch
        /// wrapped by CriarImendesEnvio.
        /// </summary>
        private string _urlEnviaRecebeDados = EnderecosExternos.GestorTributario + "v2/public/EnviaRecebeDados";
        private string _urlSaneamento = EnderecosExternos.GestorTributario + "v2/public/Saneamento";

        public GestorTributarioV2ApplicationService(IVendaRepository vendaRepository, IImendesRepository imendesRepository, IProdutoRepository produtoRepository, IBus bus,
                                                      IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _vendaRepository = vendaRepository;
            _imendesRepository = imendesRepository;
            _produtoReposository = produtoRepository;
            _bus = bus;
            _mapper = mapper;
            _notifications = notifications;
        }

        /// <summary>
        /// Sends the HISTORICOACESSO operation with the company CNPJ and returns null when the call
        /// failed, in which case EnviarDadosImendes has already raised the notification.
        /// </summary>
        public ImendesHistoricoAcessoViewModel HistoricoAcesso()
        {
            string retorno = EnviarDadosImendes(_urlEnviaRecebeDados, JsonConvert.SerializeObject(new ImendesEnviaRecebeDados("HISTORICOACESSO", CabecalhoEnvio().Cnpj)));
            if (string.IsNullOrEmpty(retorno))
                return null;

            return JsonConvert.DeserializeObject<ImendesHistoricoAcessoViewModel>(retorno);
        }

        /// <summary>
        /// Works only on local data, with no remote call: the last send status, if one exists, plus
        /// every product the repository reports as pending for the current company.
        /// </summary>
        public ImendesPendenciaViewModel Pendencia()
        {
            var retorno = new ImendesPendenciaViewModel();
            // Status is null for a company with no recorded send, and then retorno.Status keeps
            // the view model's default.
            var status = _imendesRepository.Status(LoginCache.Empresa.Id);
            if (status != null)
            {
                retorno.Status = new ImendesStatusViewModel
                {
                    DataUltimoEnvio = status.DataUltimoEnvio,
                    DataPendente = status.DataPendente,
                };
            }
            // CST enums are cast to int and formatted with "00", so a value of 1 becomes "01"; the
            // ST pauta value and IVA are always zero in this view.
            _imendesRepository.ObterProdutosPendentes(LoginCache.Empresa.Id).ForEach(x => retorno.Pendentes.Add(
                new ImendesProdutoViewModel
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
                    ValorPautaST = 0m,
                    Iva = 0m
                }));

            return retorno;
        }

        /// <summary>
        /// Posts dados as the JSON body to url and returns the raw response text. Any exception
        /// while writing the body, getting the response or reading it is caught and reported as an
        /// "Erro" notification carrying the exception message. The method then returns an empty
        /// string, which is how every caller detects failure.
        /// </summary>
        private string EnviarDadosImendes(string url, string dados)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/json";
            // ContentLength has to be the UTF-8 byte count, not the character count, because the
            // body is written as UTF-8 below; accented characters take more than one byte, so the
            // string length would be too small.
            httpWebRequest.ContentLength = System.Text.Encoding.UTF8.GetByteCount(dados);

            httpWebRequest.Headers.Add("Login", "<IMENDES_LOGIN>");
            httpWebRequest.Headers.Add("Senha", "<IMENDES_SENHA>");

            // Both log files share a timestamp prefix with one-second precision, so two calls in
            // the same second write to the same names and the later call overwrites the earlier
            // files.
            string nomeArquivo = @"C:\Temp\Imendes\" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            // The request is logged before sending, so it is kept even when the call fails; the
            // response file is written only on success.
            SalvarArquivo(nomeArquivo + "_Envio.json", dados);

            try
            {
                // UTF8Encoding(false) writes no byte order mark, so the bytes sent match the
                // ContentLength computed above.
                StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream(), new System.Text.UTF8Encoding(false));
                streamWriter.Write(dados);
                streamWriter.Close();

                StreamReader streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream());

                string retorno = streamReader.ReadToEnd();
                streamReader.Close();

                Console.WriteLine(dados);
                Console.WriteLine(retorno);

                SalvarArquivo(nomeArquivo + "_Retorno.json", retorno);

                return retorno;
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível consultar o servidor do gestor tributário!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }

            return "";
        }

        /// <summary>
        /// Logging is opt-in: nothing is written unless the folder already exists, since this
        /// method never creates it, and an existing file of the same name is overwritten because
        /// append is false.
        /// </summary>
        private void SalvarArquivo(string arquivo, string conteudo)
        {
            if (!Directory.Exists(@"C:\Temp\Imendes\"))
                return;

            using (StreamWriter streamWriter = new StreamWriter(arquivo, false))
            {
                streamWriter.Write(conteudo);
                streamWriter.Flush();
                streamWriter.Close();
            }
        }

        /// <summary>
        /// Builds the request header from the logged-in company: its document number, the state of
        /// its city, its tax regime and its CNAE. With a debugger attached, a fixed test header is
        /// sent instead of the company's data.
        /// </summary>
        private ImendesCabecalhoEnvio CabecalhoEnvio()
        {
            if (Debugger.IsAttached)
                return new ImendesCabecalhoEnvio("00000000000000", "SP", ERegimeTributario.SimplesNacional, "6202300", "", "2");

            return new ImendesCabecalhoEnvio(LoginCache.Empresa.Pessoa.CpfCnpj.Documento, LoginCache.Empresa.Pessoa.Cidade.UF, LoginCache.Empresa.RegimeTributario, LoginCache.Empresa.Cnae, "", "2");
        }

        /// <summary>
        /// Wraps the products in an envelope with the current header and numbers them 1, 2, 3 and
        /// so on in list order. These sequence Ids overwrite any Id already on the caller's
        /// objects, and ProcessarLote relies on them to match each reply product to the product
        /// that was sent.
        /// </summary>
        private ImendesEnvio CriarImendesEnvio(List<ImendesProdutoViewModel> produtos)
        {
            var retorno = new ImendesEnvio(CabecalhoEnvio());
            int nContador = 0;
            foreach (var produto in produtos)
            {
                nContador++;
                produto.Id = nContador;
                retorno.Produtos.Add(produto);
            }
            return retorno;
        }

        /// <summary>
        /// Lists of more than 2000 items are refused with a notification and a null result before
        /// anything is sent; a list of exactly 2000 is accepted.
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
        /// Sends the batch to Saneamento, records the outcome through the bus and returns the reply
        /// products; on transport failure it returns null and records nothing.
        /// </summary>
        private List<ImendesProdutoProcessadoViewModel> ProcessarLote(List<ImendesProdutoViewModel> lote)
        {
            ImendesEnvio imendesEnvio = CriarImendesEnvio(lote);
            string resultado = EnviarDadosImendes(_urlSaneamento, JsonConvert.SerializeObject(imendesEnvio));

            if (resultado == "")
                return null;

            ImendesRetorno imendesRetorno = JsonConvert.DeserializeObject<ImendesRetorno>(resultado);
            //Grava no banco de daodos a consulta realizada.
            var imendesEnvioCommand = new InserirImendesEnvioCommand(imendesRetorno.Cabecalho.QuantidadeProdutosEnviados,
                imendesRetorno.Cabecalho.QuantidadeProdutosRetornados, imendesRetorno.Cabecalho.QuantidadeProdutosPendentesCodigoBarra,
                imendesRetorno.Cabecalho.QuantidadeProdutosPendentesCodigoInterno, imendesRetorno.Cabecalho.CodigoTransacao,
                imendesRetorno.Cabecalho.DataPendenteMaisAntiga);

            // Every sent product gets an entry in the command, even when the reply has no product
            // with its sequence Id, so the stored record still lists it as sent with a null
            // result.
            foreach (var produto in lote)
            {
                ImendesEnvioProdutoRetornoCommand imendesEnvioProdutoRetornoCommand = null;
                var produtoAtualizado = imendesRetorno.Produtos.Where(x => x.Id == produto.Id).FirstOrDefault();
                if (produtoAtualizado != null)
                {
                    // The returned CEST is reduced to its digits with Strings.RetornaNumeros
                    // before storing; the other fields are copied as returned.
                    imendesEnvioProdutoRetornoCommand = new ImendesEnvioProdutoRetornoCommand(produtoAtualizado.Ncm, Strings.RetornaNumeros(produtoAtualizado.Cest), produtoAtualizado.CfopCompra, produtoAtualizado.CfopVenda, produtoAtualizado.CstIcms,
                        produtoAtualizado.Csosn, produtoAtualizado.ModalidadeBaseCalculoICMS, produtoAtualizado.AliquotaIcms, produtoAtualizado.AliquotaIcmsPDV, produtoAtualizado.ReducaoIcms,
                        produtoAtualizado.ReducaoIcmsST, produtoAtualizado.ModalidadeBaseCalculoST, produtoAtualizado.AliquotaIcmsSt, produtoAtualizado.MVAST, produtoAtualizado.vPautaSt,
                        produtoAtualizado.AliquotaIpi, "", produtoAtualizado.PisCofinsCstEntrada, produtoAtualizado.PisCofinsCstSaida, produtoAtualizado.PisCofinsNaturezaReceita, produtoAtualizado.SimboloIcms, produtoAtualizado.CodigoANP);
                }
                imendesEnvioCommand.EnvioProdutos.Add(new ImendesEnvioProdutoCommand(produto.ProdutoId, imendesEnvioProdutoRetornoCommand));
            }
            // The command is sent before the reply message is checked, so a reply carrying a
            // non-OK message is still stored.
            _bus.SendCommand(imendesEnvioCommand);

            // Both an empty message and "OK" count as success; any other text becomes an "Erro"
            // notification, and the products are returned anyway.
            if (!string.IsNullOrEmpty(imendesRetorno.Cabecalho.Mensagem) && imendesRetorno.Cabecalho.Mensagem != "OK")
                _bus.RaiseEvent(new DomainNotification("Erro", imendesRetorno.Cabecalho.Mensagem));
            return imendesRetorno.Produtos;
        }

        /// <summary>
        /// Builds, without sending it, the envelope that a Saneamento request for the given period
        /// would carry.
        /// </summary>
        public ImendesEnvio ImendesEnvio(DateTime dataInicial, DateTime dataFinal)
        {
            return CriarImendesEnvio(ListaDeProdutos(dataInicial, dataFinal));
        }

        /// <summary>
        /// Lists every product with a stock record for the current company, sorted by name,
        /// excluding products whose NCM is "99999999". PrecoVenda holds the product's total net
        /// sales in the period, not a unit price.
        /// </summary>
        private List<ImendesProdutoViewModel> ListaDeProdutos(DateTime dataInicial, DateTime dataFinal)
        {
            // The end date is moved to 23:59:59 of its day so that sales on the last day are
            // counted; a midnight end date becomes the last second of that day.
            dataFinal = new DateTime(dataFinal.Year, dataFinal.Month, dataFinal.Day, 23, 59, 59);
            // Materialized with ToList because it is searched once for every product in the loop
            // below.
            var produtosVendidos = _vendaRepository.ResumoProdutosVendidosPeriodo(LoginCache.Empresa.Id, dataInicial, dataFinal).ToList();
            var retorno = new List<ImendesProdutoViewModel>();

            foreach (var produto in _produtoReposository.RecuperarTodos(new ProdutoFiltroCommand()).Where(x => x.Ncm != "99999999").OrderBy(x => x.NomeProduto))
            {
                // A product with no stock record for this company is skipped entirely.
                var produtoEstoque = produto.Estoques.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();
                if (produtoEstoque == null)
                    continue;
                // Summing over no matching sales gives zero, so unsold products are still listed,
                // with PrecoVenda 0.
                var vendaTotal = produtosVendidos.Where(x => x.ProdutoId == produto.Id).Sum(x => x.TotalLiquido);
                retorno.Add(new ImendesProdutoViewModel
                {
                    ProdutoId = produto.Id,
                    CodigoBarra = produto.CodigoBarra,
                    NomeProduto = produto.NomeProduto,
                    Ncm = produto.Ncm,
                    Cest = produto.Cest,
                    PisCofinsCstVenda = ((int)produto.PisCofinsCstVenda).ToString("00"),
                    PisCofinsNaturezaReceita = produto.PisCofinsNaturezaReceita,
                    PisCofinsCstCompra = ((int)produto.PisCofinsCstCompra).ToString("00"),
                    Tributo = produtoEstoque.Tributo,
                    AliquotaIcms = produtoEstoque.AliquotaIcms,
                    ReducaoIcms = produtoEstoque.ReducaoIcms,
                    PrecoVenda = vendaTotal,
                });
            }
            return retorno;
        }

        /// <summary>
        /// The device list is serialized to a JSON string that is then placed inside the
        /// REMOVEDEVOLVIDOS envelope and serialized again. An empty reply raises a notification
        /// with an empty key and stops; otherwise a reply with Sucesso false raises the service's
        /// message.
        /// </summary>
        public void RemoverProdutosDevolvido(List<int> ids)
        {
            var dados = new ImendesRemoverProdutosDevolvidos();
            dados.Cnpj = CabecalhoEnvio().Cnpj;
            ids.ForEach(x => dados.Produtos.Add(new ImendesRemoverProdutoDevolvido(x)));
            string resultado = EnviarDadosImendes(_urlEnviaRecebeDados, JsonConvert.SerializeObject(new ImendesEnviaRecebeDados("REMOVEDEVOLVIDOS", JsonConvert.SerializeObject(dados))));
            if (string.IsNullOrEmpty(resultado))
            {
                _bus.RaiseEvent(new DomainNotification("", "Não foi possível consumir o serviço para remover os produtos devolvidos!"));
                return;
            }
            var retorno = JsonConvert.DeserializeObject<ImendesRemoverProdutosDevolvidosRetorno>(resultado);
            if (!retorno.Sucesso)
                _bus.RaiseEvent(new DomainNotification("Erro", retorno.Mensagem));
        }

        /// <summary>
        /// Asks the service which products changed for this company and state, finds the matching
        /// local products and runs them through Processar. The success notification is raised only
        /// if nothing along the way produced a notification.
        /// </summary>
        public void ProcessarProdutosAlterados()
        {
            var cabecalhoEnvio = CabecalhoEnvio();
            // The payload is the CNPJ and the UF joined by a pipe.
            string dados = cabecalhoEnvio.Cnpj + "|" + cabecalhoEnvio.Uf;
            string resultado = EnviarDadosImendes(_urlEnviaRecebeDados, JsonConvert.SerializeObject(new ImendesEnviaRecebeDados("ALTERADOS", dados)));
            if (string.IsNullOrEmpty(resultado))
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível consumir o serviço para buscar produtos alterados!"));
                return;
            }
            var retorno = JsonConvert.DeserializeObject<ImendesProdutosAlteradosRetorno>(resultado);

            // Here the message check ignores case, and an empty message is treated as an error,
            // unlike the check in ProcessarLote.
            if (retorno.Cabecalho.Mensagem.ToUpper() != "OK")
            {
                _bus.RaiseEvent(new DomainNotification("Erro", retorno.Cabecalho.Mensagem));
                return;
            }

            // A reply with no products ends with an informational "Mensagem" notification instead
            // of an error.
            if (retorno.Cabecalho.ProdutosRetornados == 0)
            {
                _bus.RaiseEvent(new DomainNotification("Mensagem", "Não existem produtos atualizados no momento!"));
                return;
            }

            // OrderBy is deferred, so each lookup below enumerates and sorts this sequence again.
            var lstProdutos = _produtoReposository.RecuperarTodos(new ProdutoFiltroCommand()).OrderBy(x => x.NomeProduto);
            var lote = new List<ImendesProdutoViewModel>();
            foreach (var prod in retorno.Produtos)
            {
                // Codes shorter than 20 characters are treated as barcodes and can match several
                // local products, each of which is added. Longer codes are parsed as the product
                // Guid and match at most one product, and Guid.Parse throws FormatException if
                // such a code is not a valid Guid.
                if (prod.Codigo.Length < 20)
                {
                    foreach (var item in lstProdutos.Where(x => x.CodigoBarra == prod.Codigo).ToList())
                    {
                        var produtoEstoque = item.Estoques.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();
                        if (produtoEstoque == null)
                            continue;
                        // PrecoVenda is zero because no sales period applies to this refresh.
                        lote.Add(new ImendesProdutoViewModel
                        {
                            ProdutoId = item.Id,
                            CodigoBarra = item.CodigoBarra,
                            NomeProduto = item.NomeProduto,
                            Ncm = item.Ncm,
                            Cest = item.Cest,
                            PisCofinsCstVenda = ((int)item.PisCofinsCstVenda).ToString("00"),
                            PisCofinsNaturezaReceita = item.PisCofinsNaturezaReceita,
                            PisCofinsCstCompra = ((int)item.PisCofinsCstCompra).ToString("00"),
                            Tributo = produtoEstoque.Tributo,
                            AliquotaIcms = produtoEstoque.AliquotaIcms,
                            ReducaoIcms = produtoEstoque.ReducaoIcms,
                            PrecoVenda = 0
                        });
                    }
                }
                else
                {
                    var prod1 = lstProdutos.Where(x => x.Id == Guid.Parse(prod.Codigo)).FirstOrDefault();
                    if (prod1 == null)
                        continue;
                    var produtoEstoque = prod1.Estoques.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();
                    if (produtoEstoque == null)
                        continue;
                    lote.Add(new ImendesProdutoViewModel
                    {
                        ProdutoId = prod1.Id,
                        CodigoBarra = prod1.CodigoBarra,
                        NomeProduto = prod1.NomeProduto,
                        Ncm = prod1.Ncm,
                        Cest = prod1.Cest,
                        PisCofinsCstVenda = ((int)prod1.PisCofinsCstVenda).ToString("00"),
                        PisCofinsNaturezaReceita = prod1.PisCofinsNaturezaReceita,
                        PisCofinsCstCompra = ((int)prod1.PisCofinsCstCompra).ToString("00"),
                        Tributo = produtoEstoque.Tributo,
                        AliquotaIcms = produtoEstoque.AliquotaIcms,
                        ReducaoIcms = produtoEstoque.ReducaoIcms,
                        PrecoVenda = 0
                    });
                }
            }
            // Stops before sending when none of the returned codes matched a local product with
            // stock for this company.
            if (lote.Count == 0)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foram localizados os produtos retornados!"));
                return;
            }
            // The return value is not used, because ProcessarLote already stores the results
            // through the bus; a batch over 2000 is refused there, and its notification suppresses
            // the success message.
            Processar(lote);
            if (_notifications.HasNotifications())
                return;
            // The count reported is the number of products the service returned, which can differ
            // from lote.Count when a barcode matches several local products or none.
            _bus.RaiseEvent(new DomainNotification("Sucesso", "Foram atualizados " + retorno.Cabecalho.ProdutosRetornados + " produtos junto com o gestor tributário!"));
        }

        /// <summary>
        /// Sends a single product, renumbered with Id 1, and returns the first reply product, or
        /// null on transport failure or an empty reply list; unlike ProcessarLote, nothing is
        /// recorded.
        /// </summary>
        public ImendesProdutoProcessadoViewModel Buscar(ImendesProdutoViewModel produtoImendes)
        {
            var imendesEnvio = CriarImendesEnvio(new List<ImendesProdutoViewModel>() { produtoImendes });
            string resultado = EnviarDadosImendes(_urlSaneamento, JsonConvert.SerializeObject(imendesEnvio));

            if (resultado == "")
                return null;

            ImendesRetorno imendesRetorno = JsonConvert.DeserializeObject<ImendesRetorno>(resultado);
            // An empty message or "OK" counts as success; any other text raises an "Erro"
            // notification but the product is still returned.
            if (!string.IsNullOrEmpty(imendesRetorno.Cabecalho.Mensagem) && imendesRetorno.Cabecalho.Mensagem != "OK")
                _bus.RaiseEvent(new DomainNotification("Erro", imendesRetorno.Cabecalho.Mensagem));

            if (imendesRetorno.Produtos.Count == 0)
                return null;
            return imendesRetorno.Produtos[0];
        }

        /// <summary>
        /// Covers the current month from day 1 to its last day; for a 30-day month that is day 1 to
        /// day 30, and ListaDeProdutos then extends day 30 to 23:59:59.
        /// </summary>
        public List<ImendesProdutoViewModel> ObterTodosProdutos()
        {
            var now = DateTime.Today;
            return ListaDeProdutos(new DateTime(now.Year, now.Month, 1), new DateTime(now.Year, now.Month, DateTime.DaysInMonth(now.Year, now.Month)));
        }
    }
}
