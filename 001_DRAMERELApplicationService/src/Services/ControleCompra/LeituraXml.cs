/*
 * Turns an NF-e invoice XML (the Brazilian electronic invoice format, wrapped in nfeProc) into a
 * CompraViewModel for a purchase entry. ConverterXml strips all namespaces first, then reads the
 * header, the emitter and the recipient. It reads each det item through LeituraProduto, which
 * fills the item's tax fields and tries to match it to a catalog product, and then the totals and
 * the installments. Reading the emitter can register a new supplier and city by sending commands
 * on the bus, and the supplier Id found this way is used to match the products. Missing tags read
 * as "" or 0 through the RetornaValor helpers instead of failing.
 */
using AutoMapper;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Cadastros.Commands.CidadeCommands;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Bus;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra.Enums;

namespace DRAMEREL.ApplicationService.Services.ControleCompra
{
    public class LeituraXml
    {
        #region Atributos privados

            /// <summary>
            /// Injected collaborators, set once in the constructor and shared by every read in this
            /// class.
            /// </summary>
            IFornecedorRepository _fornecedorRepository;
            IProdutoRepository _produtoRepository;
            IPessoaRepository _pessoaRepository;
            IMapper _mapper;
            IBus _bus;
            ICidadeRepository _cidadeRepository;

            #endregion
        public LeituraXml(ICidadeRepository cidadeRepository, IBus bus, IMapper mapper, IPessoaRepository pessoaRepository, IFornecedorRepository fornecedorRepository, IProdutoRepository produtoRepository)
        {
            _fornecedorRepository = fornecedorRepository;
            _produtoRepository = produtoRepository;
            _pessoaRepository = pessoaRepository;
            _mapper = mapper;
            _bus = bus;
            _cidadeRepository = cidadeRepository;
        }

        public CompraViewModel ConverterXml(XmlDocument xml)
        {
            var compra = new CompraViewModel();

            // The raw XML is stored before it is rewritten, so compra.Xml keeps the original
            // namespaced text. The caller's XmlDocument itself is replaced by the namespace-free
            // version on the next line.
            compra.Xml = xml.OuterXml;
            // Without namespaces, plain XPath names such as "nfeProc" or "infNFe" match.
            // Unprefixed XPath would not match elements in the NF-e default namespace.
            xml.LoadXml(RemoveAllNamespaces(XElement.Parse(compra.Xml)).ToString());

            var nsmgr = new XmlNamespaceManager(xml.NameTable);

            // natOp and every refNFe are found by tag name anywhere in the tree, not relative to
            // nfeProc.
            compra.NaturezaOperacao = xml.GetElementsByTagName("natOp")[0].InnerText;

            foreach (XmlNode s in xml.GetElementsByTagName("refNFe"))
            {
                compra.ReferenciaNFes.Add(s.InnerText);
            }


            // This relative to the document node, so it only matches when the root element is
            // nfeProc. Any other root, such as a bare NFe, makes the method return null.
            XmlNode node = xml.SelectSingleNode("nfeProc");
            if (node == null)
            {
                return null;
            }

            var infNFe = node.SelectSingleNode("NFe").SelectSingleNode("infNFe");

            // Every attribute is scanned, but only Id is used. If it is absent, ChaveAcesso keeps
            // its default.
            foreach (XmlAttribute attr in infNFe.Attributes)
            {
                if (attr.Name == "Id")
                {
                    compra.ChaveAcesso = attr.Value.RetornaNumeros();
                }
            }

            XmlNode ide = infNFe.SelectSingleNode("ide");
            // DateTime.Parse converts a dhEmi value that carries a UTC offset to local time.
            compra.DataNota = DateTime.Parse(ide.SelectSingleNode("dhEmi").InnerText);
            compra.DataEntrega = DateTime.Today;
            // Both numbers are parsed as int and zero-padded: nNF "123" becomes "0000000123" and
            // serie "1" becomes "001". Non-numeric text throws here.
            compra.NumeroNota = int.Parse(ide.SelectSingleNode("nNF").InnerText).ToString("0000000000");
            compra.Serie = int.Parse(ide.SelectSingleNode("serie").InnerText).ToString("000");

            XmlElement emitente = (infNFe.SelectSingleNode("emit")) as XmlElement;
            var emitenteViewModel = LeituraEmitente(emitente);
            compra.Fornecedor = emitenteViewModel;

            XmlElement destintario = (infNFe.SelectSingleNode("dest")) as XmlElement;
            compra.Destinatario = LeituraDestinatario(destintario);

            // CRT "1" makes the ICMS code be read from the CSOSN child of each item's ICMS group.
            // Any other CRT reads the CST child.
            var tagCstIcms = emitente.SelectSingleNode("CRT").InnerText == "1" ? "CSOSN" : "CST";


            foreach (XmlElement det in infNFe.SelectNodes("det"))
            {
                // Each item needs the supplier Id, so the emitter must be resolved before the
                // products are read.
                compra.Produtos.Add(LeituraProduto(det, tagCstIcms, compra.Fornecedor.Id));
            }

            // Any total tag that is missing becomes 0 through RetornaValorDecimal.
            var total = infNFe.SelectSingleNode("total").SelectSingleNode("ICMSTot");
            compra.BaseCalculoIcms = RetornaValorDecimal(total, "vBC");
            compra.TotalIcms = RetornaValorDecimal(total, "vICMS");
            compra.TotalDesoneracaoIcms = RetornaValorDecimal(total, "vICMSDeson");
            compra.BaseCalculoIcmsSt = RetornaValorDecimal(total, "vBCST");
            compra.TotalIcmsSt = RetornaValorDecimal(total, "vST");
            compra.TotalProduto = RetornaValorDecimal(total, "vProd");
            compra.TotalFrete = RetornaValorDecimal(total, "vFrete");
            compra.TotalOutros = RetornaValorDecimal(total, "vOutro");
            compra.TotalSeguro = RetornaValorDecimal(total, "vSeg");
            compra.TotalDesconto = RetornaValorDecimal(total, "vDesc");
            compra.TotalII = RetornaValorDecimal(total, "vII");
            compra.TotalIPI = RetornaValorDecimal(total, "vIPI");
            compra.TotalPis = RetornaValorDecimal(total, "vPIS");
            compra.TotalCofins = RetornaValorDecimal(total, "vCOFINS");
            compra.TotalNota = RetornaValorDecimal(total, "vNF");
            compra.TotalTributos = RetornaValorDecimal(total, "vTotTrib");
            compra.FreteIncluso = compra.TotalFrete > 0;

            // Installments come from one source, in this order: cobr/dup, or cobr/fat when cobr
            // has no dup, or pag/detPag when there is no cobr. Each installment is numbered
            // NumeroNota plus a running counter, e.g. "0000000123-2".
            XmlNode cobr = infNFe.SelectSingleNode("cobr");
            if (cobr != null)
            {
                var parcela = 0;
                XmlNodeList xmlNodeListDuplicatas = cobr.SelectNodes("dup");

                if (xmlNodeListDuplicatas != null)
                {
                    if (xmlNodeListDuplicatas.Count > 0)
                    {
                        foreach (XmlNode node1 in xmlNodeListDuplicatas)
                        {
                            parcela++;
                            var pagamento = new PagamentoViewModel(ETipoPagamento.Prazo)
                            {
                                Valor = RetornaValorDecimal(node1, "vDup")
                            };

                            pagamento.Prazo.Numero = compra.NumeroNota + "-" + parcela;
                            var dVenc = RetornaValorString(node1, "dVenc");
                            // A dup without dVenc falls back to the delivery date, which is today.
                            pagamento.Prazo.DataVencimento = dVenc == "" ? compra.DataEntrega : DateTime.Parse(dVenc);
                            compra.Duplicatas.Add(pagamento);
                        }
                    }
                    else
                    {
                        // Each fat entry becomes one installment worth its vLiq, due on the
                        // delivery date.
                        foreach (XmlNode item in cobr.SelectNodes("fat"))
                        {
                            parcela++;
                            var pagamento = new PagamentoViewModel(ETipoPagamento.Prazo)
                            {
                                Valor = RetornaValorDecimal(item, "vLiq")
                            };
                            pagamento.Prazo.Numero = compra.NumeroNota + "-" + parcela;
                            pagamento.Prazo.DataVencimento = compra.DataEntrega;
                            compra.Duplicatas.Add(pagamento);
                        }
                    }
                }
            }
            else
            {
                XmlNode pag = infNFe.SelectSingleNode("pag");
                if (pag != null)
                {
                    XmlNodeList detPagList = pag.SelectNodes("detPag");
                    var parcela = 0;
                    foreach (XmlNode item in detPagList)
                    {
                        parcela++;
                        var pagamento = new PagamentoViewModel(ETipoPagamento.Prazo)
                        {
                            Valor = RetornaValorDecimal(item, "vPag")
                        };
                        pagamento.Prazo.Numero = compra.NumeroNota + "-" + parcela;
                        // Payment entries have no due date in this path, so they are set one month
                        // after the invoice date. AddMonths clamps to the month's end, so 31 Jan
                        // becomes 28 or 29 Feb.
                        pagamento.Prazo.DataVencimento = compra.DataNota.AddMonths(1);
                        compra.Duplicatas.Add(pagamento);
                    }
                }
            }

            return compra;
        }

        #region Métodos privados

        /// <summary>
        /// Looks up the recipient by CNPJ, or by CPF when there is no CNPJ. A known person is
        /// mapped in full; otherwise only the document number is filled in.
        /// </summary>
        private DestinatarioViewModel LeituraDestinatario(XmlElement dest)
        {
            var cpfCnpj = LeituraCampo(dest, "CNPJ");
            if (cpfCnpj == "") cpfCnpj = LeituraCampo(dest, "CPF");

            var pessoa = _pessoaRepository.RecuperarPorCpfCnpj(new CPFCNPJ(cpfCnpj));

            if (pessoa != null)
            {
                return _mapper.Map<DestinatarioViewModel>(pessoa);
            }
            else
            {
                return new DestinatarioViewModel()
                {
                    CpfCnpj = cpfCnpj
                };
            }
        }

        /// <summary>
        /// Builds one purchase item from a det element: the product data from prod, ICMS, IPI, PIS
        /// and COFINS from imposto, then the catalog match and any batch lots. cstIcms is the name
        /// of the tag that holds the ICMS code, CST or CSOSN.
        /// </summary>
        private CompraProdutoViewModel LeituraProduto(XmlElement det, string cstIcms, Guid fornecedorId)
        {
            var produto = new CompraProdutoViewModel();

            var prod = det.SelectSingleNode("prod");

            produto.CodigoProdutoFornecedor = RetornaValorString(prod, "cProd");
            produto.CodigoBarra = RetornaValorString(prod, "cEAN");
            produto.NomeProduto = RetornaValorString(prod, "xProd");
            produto.Ncm = RetornaValorString(prod, "NCM");
            produto.Cest = RetornaValorString(prod, "CEST");
            produto.Cfop = RetornaValorString(prod, "CFOP");
            // Both units are upper-cased, so "un" and "UN" end up the same.
            produto.Unidade = RetornaValorString(prod, "uTrib").ToUpper();
            produto.Quantidade = RetornaValorDecimal(prod, "qTrib");
            produto.UnidadeComercial = RetornaValorString(prod, "uCom").ToUpper();
            produto.PrecoComercial = RetornaValorDecimal(prod, "vUnCom");
            produto.QuantidadeComercial = RetornaValorDecimal(prod, "qCom");
            produto.Preco = RetornaValorDecimal(prod, "vUnTrib");
            produto.TotalFrete = RetornaValorDecimal(prod, "vFrete");
            produto.TotalOutros = RetornaValorDecimal(prod, "vOutro");
            produto.TotalDesconto = RetornaValorDecimal(prod, "vDesc");

            var imposto = det.SelectSingleNode("imposto");

            //ICMS
            XmlNode tagCstIcms = imposto.SelectSingleNode("ICMS").ChildNodes.Item(0);
            // The first child of ICMS is the group that applies, e.g. ICMS00 or ICMSSN102. orig is
            // read as a decimal and cast to the origin enum.
            produto.Origem = (Domain.Cadastros.Enums.EOrigemMercadoria)RetornaValorDecimal(tagCstIcms, "orig");
            produto.CstIcms = RetornaValorString(tagCstIcms, cstIcms);
            produto.DesoneracaoIcms = RetornaValorDecimal(tagCstIcms, "vICMSDeson");
            // This status stays the same unless ProdutoIdPorCodigoProdutoFornecedor finds a match.
            produto.StatusProdutoXml = EStatusProdutoCompraXml.NaoIdentificado;

            // The group name decides which fields are read. ICMS00, ICMS20, ICMSSN101 and
            // ICMSSN102 carry only the item's own ICMS. ICMS10, ICMS70, ICMS90, ICMSSN201,
            // ICMSSN202 and ICMSSN900 also carry ST. ICMSPart and any other group get nothing
            // beyond the origin, code and relief amount.
            switch (tagCstIcms.Name)
            {
                case "ICMS00":
                case "ICMS20":
                case "ICMSSN101":
                case "ICMSSN102":
                    AtribuirICMS(ref produto, tagCstIcms); break;
                case "ICMS10":
                case "ICMS70":
                case "ICMS90":
                case "ICMSSN201":
                case "ICMSSN202":
                case "ICMSSN900":
                    AtribuirICMS(ref produto, tagCstIcms);
                    AtribuirICMSST(ref produto, tagCstIcms); break;
                case "ICMSPart":
                default: break;
            }

            //PIS
            XmlNode pis = imposto.SelectSingleNode("PIS");
            produto.CstPisCofins = pis.SelectNodes("*/CST").Item(0).InnerText;

            //IPI
            XmlNode ipi = imposto.SelectSingleNode("IPI");
            if (ipi != null)
            {
                XmlDocument xml = new XmlDocument();
                // The IPI content is copied into its own document, so GetElementsByTagName
                // searches only this item's IPI. The CST can then be found whether it sits under
                // IPITrib or IPINT.
                xml.LoadXml("<ipi>" + ipi.InnerXml + "</ipi>");
                var cstIpi = xml.GetElementsByTagName("CST")[0].InnerText;
                var ipiTrib = xml.GetElementsByTagName("IPITrib")[0];
                if (cstIpi != null)
                {
                    produto.CstIpi = cstIpi;
                    if (ipiTrib != null)
                    {
                        // The rate and amount exist only under IPITrib. An item with another IPI
                        // group gets the CST but keeps zero values.
                        produto.AliquotaIpi = RetornaValorDecimal(ipiTrib, "pIPI");
                        produto.TotalIpi = RetornaValorDecimal(ipiTrib, "vIPI");
                    }
                }
                else
                {
                    produto.CstIpi = "49";
                }
            }
            else
            {
                // "49" is assigned when the item has no IPI group at all.
                produto.CstIpi = "49";
            }

            // The PIS rate and amount are read only from PISAliq. Other PIS groups leave them at
            // their defaults, and COFINS below follows the same rule.
            XmlNode tagPis = pis.SelectSingleNode("PISAliq");

            if (tagPis != null)
            {
                produto.AliquotaPis = RetornaValorDecimal(tagPis, "pPIS");
                produto.TotalPis = RetornaValorDecimal(tagPis, "vPIS");
            }

            //COFINS
            XmlNode cofins = imposto.SelectSingleNode("COFINS");
            XmlNode tagCofins = cofins.SelectSingleNode("COFINSAliq");

            if (tagCofins != null)
            {
                produto.AliquotaCofins = RetornaValorDecimal(tagCofins, "pCOFINS");
                produto.TotalCofins = RetornaValorDecimal(tagCofins, "vCOFINS");
            }

            // The match runs after the codes, barcode and name above have been filled in, because
            // it searches on them.
            ProdutoIdPorCodigoProdutoFornecedor(ref produto, fornecedorId);



            foreach (XmlNode item in det.GetElementsByTagName("rastro"))
            {
                // Each rastro batch needs both nLote and dVal. dVal is parsed with DateTime.Parse.
                produto.Lotes.Add(new ProdutoLoteViewModel { NumeroLote = item["nLote"].InnerText, DataVencimento = DateTime.Parse(item["dVal"].InnerText) });
            }

            return produto;
        }

        /// <summary>
        /// Tries three searches in order: the supplier's own product code for this supplier, then
        /// the barcode, then the first product whose name matches. FracaoVenda comes from the
        /// supplier relation even if the product loaded by its Id is null. When nothing matches, it
        /// returns early, and ProdutoId and Produto stay unset.
        /// </summary>
        private void ProdutoIdPorCodigoProdutoFornecedor(ref CompraProdutoViewModel produto, Guid fornecedorId)
        {
            var fracaoVendaRelacional = _produtoRepository.RecuperarPorCodigoProdutoFornecedor(produto.CodigoProdutoFornecedor, fornecedorId);
            ProdutoViewModel value = null;
            if (fracaoVendaRelacional != null)
            {
                produto.FracaoVenda = fracaoVendaRelacional.FracaoVenda;
                value = _mapper.Map<ProdutoViewModel>(_produtoRepository.RecuperarPorId(fracaoVendaRelacional.ProdutoId));
            }

            if (value != null)
            {
                produto.StatusProdutoXml = EStatusProdutoCompraXml.IdentificadoCodigoFornecedor;
            }
            else
            {
                value = _mapper.Map<ProdutoViewModel>(_produtoRepository.RecuperarPorCodigoBarra(produto.CodigoBarra));
                if (value != null)
                {
                    produto.StatusProdutoXml = EStatusProdutoCompraXml.IdentificadoCodigoBarra;
                }
                else
                {
                    value = _mapper.Map<List<ProdutoViewModel>>(_produtoRepository.RecuperarNome(produto.NomeProduto)).FirstOrDefault();
                    if (value != null)
                    {
                        produto.StatusProdutoXml = EStatusProdutoCompraXml.IdentificadoCodigoBarra;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            produto.ProdutoId = value.Id;
            produto.Produto = value;
        }

        /// <summary>
        /// Copies the ST fields of the ICMS group. Tags the group lacks read as 0.
        /// </summary>
        private void AtribuirICMSST(ref CompraProdutoViewModel produto, XmlNode tagCstIcms)
        {
            produto.MvaSt = RetornaValorDecimal(tagCstIcms, "pMVAST");
            produto.ReducaoIcmsSt = RetornaValorDecimal(tagCstIcms, "pRedBCST");
            produto.BaseIcmsSt = RetornaValorDecimal(tagCstIcms, "vBCST");
            produto.AliquotaIcmsSt = RetornaValorDecimal(tagCstIcms, "pICMSST");
            produto.TotalIcmsSt = RetornaValorDecimal(tagCstIcms, "vICMSST");
            produto.TotalFcpSt = RetornaValorDecimal(tagCstIcms, "vFCPST");
        }

        /// <summary>
        /// The Simples Nacional credit fields, pCredSN and vCredICMSSN, are tried first, and the
        /// regular pICMS and vICMS are used only when these read 0. For example, ICMS00 has no
        /// pCredSN, so its pICMS becomes the rate.
        /// </summary>
        private void AtribuirICMS(ref CompraProdutoViewModel produto, XmlNode tagCstIcms)
        {
            produto.BaseIcms = RetornaValorDecimal(tagCstIcms, "vBC");
            produto.AliquotaIcms = RetornaValorDecimal(tagCstIcms, "pCredSN");
            if (produto.AliquotaIcms == 0) produto.AliquotaIcms = RetornaValorDecimal(tagCstIcms, "pICMS");
            produto.ReducaoIcms = RetornaValorDecimal(tagCstIcms, "pRedBC");
            produto.TotalIcms = RetornaValorDecimal(tagCstIcms, "vCredICMSSN");
            if (produto.TotalIcms == 0) produto.TotalIcms = RetornaValorDecimal(tagCstIcms, "vICMS");
        }

        /// <summary>
        /// Rebuilds the tree recursively with local names only. A leaf element keeps its text and
        /// all its attributes. An element with children keeps only its rebuilt child elements, so
        /// any text mixed in among them is dropped, and it keeps every attribute except xmlns.
        /// </summary>
        private XElement RemoveAllNamespaces(XElement xmlDocument)
        {
            if (!xmlDocument.HasElements)
            {
                XElement xElement = new XElement(xmlDocument.Name.LocalName);
                xElement.Value = xmlDocument.Value;
                foreach (XAttribute attribute in xmlDocument.Attributes()) { xElement.Add(attribute); }
                return xElement;
            }
            XElement xmlDocument2 = new XElement(xmlDocument.Name.LocalName, xmlDocument.Elements().Select(el => RemoveAllNamespaces(el)));

            foreach (XAttribute attribute in xmlDocument.Attributes())
                if (attribute.Name != "xmlns") xmlDocument2.Add(attribute);

            return xmlDocument2;
        }

        /// <summary>
        /// Looks only at a direct child with this name and returns "" when there is none, keeping
        /// the original case.
        /// </summary>
        private string RetornaValorString(XmlNode no, string campo)
        {
            XmlNode val = no.SelectSingleNode(campo);
            if (val == null) return "";
            return val.InnerText;
        }

        /// <summary>
        /// Any failure in reading or parsing returns 0, so a bad number cannot stop the import.
        /// </summary>
        private decimal RetornaValorDecimal(XmlNode no, string campo)
        {
            try
            {
                var valor = RetornaValorString(no, campo);
                if (valor == "") return 0;

                // The scaling step expects the parsed number to have lost its decimal point. For
                // "12.50", with the digits 1250, the point is at index 2 of 5 characters, so it
                // divides by 10^(5-2-1) = 100 and gives 12.50. A value with no point, or with a
                // point at index 0, is not scaled.
                decimal retorno = decimal.Parse(valor.RetornaNumeros());
                if (valor.IndexOf('.') > 0)
                    retorno = retorno / (decimal)Math.Pow(10, valor.Length - valor.IndexOf('.') - 1);
                return retorno;
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// The supplier is looked up by CNPJ only. An emitter with no CNPJ tag is looked up with
        /// "". If no supplier is found, one is created from the emit data.
        /// </summary>
        private FornecedorViewModel LeituraEmitente(XmlElement emitente)
        {

            var cnpj = LeituraCampo(emitente, "CNPJ");

            var fornecedorExiste = _fornecedorRepository.RecuperarPorCpfCnpj(new CPFCNPJ(cnpj));
            if (fornecedorExiste == null) return AdicionarFornecedor(emitente);
            var fornecedor =  _mapper.Map<FornecedorViewModel>(fornecedorExiste);

            return fornecedor;

        }

        /// <summary>
        /// The PessoaCommand keeps an existing person's Id, so the new supplier shares that
        /// person's record, or uses a new Guid when there is no such person. For an existing
        /// person, the stored email, mobile and fax are kept, and the XML phone is used only when
        /// the stored one is empty.
        /// </summary>
        private FornecedorViewModel AdicionarFornecedor(XmlElement emitente)
        {
            var cpfCnpj = new CPFCNPJ(LeituraCampo(emitente, "CNPJ"));
            var pessoa = _pessoaRepository.RecuperarPorCpfCnpj(cpfCnpj);

            PessoaCommand pessoaCommand;
            
            if(pessoa == null)
            {
                // LeituraCampo searches all of emit, so address tags such as xLgr and CEP are
                // found inside enderEmit too.
                pessoaCommand = new PessoaCommand(
                    Guid.NewGuid(),
                    LeituraCampo(emitente, "xNome"),
                    LeituraCampo(emitente, "xFant"),
                    default(DateTime?),
                    cpfCnpj.Documento,
                    "",
                    LeituraCampo(emitente, "IE"),
                    LeituraCampo(emitente, "xLgr"),
                    LeituraCampo(emitente, "nro"),
                    LeituraCampo(emitente, "xBairro"),
                    LeituraCampo(emitente, "xCpl"),
                    CidadeIdFornecedor(LeituraCampo(emitente, "cMun"), LeituraCampo(emitente, "xMun"), LeituraCampo(emitente, "UF")),
                    LeituraCampo(emitente, "CEP"),
                    "", //email
                    LeituraCampo(emitente, "fone"),
                    "", //celular
                    "" //fax
                    );
            }
            else
            {
                pessoaCommand = new PessoaCommand(
                    pessoa.Id,
                    LeituraCampo(emitente, "xNome"),
                    LeituraCampo(emitente, "xFant"),
                    default(DateTime?),
                    cpfCnpj.Documento,
                    "",
                    LeituraCampo(emitente, "IE"),
                    LeituraCampo(emitente, "xLgr"),
                    LeituraCampo(emitente, "nro"),
                    LeituraCampo(emitente, "xBairro").ToUpper(),
                    LeituraCampo(emitente, "xCpl"),
                    CidadeIdFornecedor(LeituraCampo(emitente, "cMun"), LeituraCampo(emitente, "xMun"), LeituraCampo(emitente, "UF")),
                    LeituraCampo(emitente, "CEP"),
                    pessoa.Email,
                    pessoa.Telefone == "" ? LeituraCampo(emitente, "fone") : pessoa.Telefone,
                    pessoa.Celular,
                    pessoa.Fax
                    );
            }

            var fornecedor = new InserirFornecedorCommand(
                pessoaCommand.Id,
                pessoaCommand,
                "",
                null);

            // The supplier is read back by the same Id right after this send, so the returned view
            // model depends on the command having been applied by then.
            _bus.SendCommand(fornecedor);

            return _mapper.Map<FornecedorViewModel>(_fornecedorRepository.RecuperarPorId(pessoaCommand.Id));
        }

        /// <summary>
        /// Returns the Id of the city with this IBGE code. If there is none, it sends an insert
        /// command and returns the new Guid without reading the city back.
        /// </summary>
        private Guid CidadeIdFornecedor(string codigoIbge, string nomeCidade, string uf)
        {
            var cidadeExiste = _cidadeRepository.RecuperarPorCodigoIbge(codigoIbge);
            if (cidadeExiste != null) return cidadeExiste.Id;

            var cidade = new InserirCidadeCommand(Guid.NewGuid(), nomeCidade, codigoIbge, uf);
            _bus.SendCommand(cidade);
            return cidade.Id;            
        }

        /// <summary>
        /// Unlike RetornaValorString, this searches all descendants and upper-cases the first
        /// match. It returns "" when the tag is absent.
        /// </summary>
        private string LeituraCampo(XmlElement element, string campo)
        {
            XmlNodeList xmlNodeList = element.GetElementsByTagName(campo);
            if (xmlNodeList.Count == 0) return "";
            return xmlNodeList.Item(0).InnerText.ToUpper();
        }

        #endregion
    }
}
