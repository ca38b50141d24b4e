/*
 * Builds the XML sent for a service invoice and turns the service's reply into a DanfeViewModel.
 * MontarXml writes a header from the logged-in company in LoginCache and from the invoice, then
 * one servico element per product through SerializarProduto and a tomador block through
 * SerializarContribuinte, and parses the whole text with XmlDocument.LoadXml. RetornaDanfe maps
 * the invoice with AutoMapper and then overlays values read from the reply XML. LoginCache.Empresa
 * and its Pessoa must be populated before MontarXml runs, since their members are read without
 * null checks.
 */
using AutoMapper;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.Autenticacao;
using System;
using System.Security;
using System.Text;
using System.Xml;

namespace DRAMEREL.ApplicationService.Services.NFSe
{
    /// <summary>
    /// Classe com metodos para realizar manipulações com Notas Fiscais de Serviço Eletronicas
    /// </summary>
    public class ManupulacaoNFSe
    {
        #region Campos Privados
        /// <summary>
        /// AutoMapper instance from the constructor; RetornaDanfe uses it to copy the invoice into
        /// the DanfeViewModel before the reply values are applied.
        /// </summary>
        private IMapper _mapper;
        #endregion

        #region Construtor 
        /// <summary>
        /// Inicializar a classe.
        /// </summary>
        public ManupulacaoNFSe(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion

        public DanfeViewModel Emitir(FiscalViewModel nota)
        {
            return null;
        }

        /// <summary>
        /// Atribui os valores retornados pelo WebService para a DANV da nota fiscal
        /// </summary>
        /// <param name="nota"></param>
        /// <param name="xmlRetorno"></param>
        /// <returns></returns>
        private DanfeViewModel RetornaDanfe(FiscalViewModel nota, XmlDocument xmlRetorno)
        {
            // Mapping comes first so the assignments below overwrite whatever the mapping put in
            // those fields.
            DanfeViewModel danfe = _mapper.Map<DanfeViewModel>(nota);

            // Reads the first "numero" element of the reply; int.Parse throws if its text is not
            // an integer.
            danfe.NumeroNota = int.Parse(xmlRetorno.GetElementsByTagName("numero")[0].InnerText);
            // Pads the number to six digits: 123 gives "NFSe000123"; a number with seven or more
            // digits is written in full.
            danfe.ChaveAcesso = "NFSe" + danfe.NumeroNota.ToString("000000");
            // The authorization time is the local clock when the reply is mapped, not a value
            // taken from the reply.
            danfe.DataAutorizacao = DateTime.Now;
            // Protocolo receives the text of the reply's first "url" element.
            danfe.Protocolo = xmlRetorno.GetElementsByTagName("url")[0].InnerText;
            // DigestValue gets the fixed text "WsPrefeitura" rather than anything from the reply.
            danfe.DigestValue = "WsPrefeitura";
            // Keeps the whole reply, root element included, as the stored XML.
            danfe.Xml = xmlRetorno.OuterXml;

            return danfe;
        }

        /// <summary>
        /// Serealiza os dados da nota fiscal para um XML.
        /// </summary>
        /// <param name="nota"></param>
        /// <returns></returns>
        private XmlDocument MontarXml(FiscalViewModel nota)
        {
            StringBuilder sb = new StringBuilder();

            //Montagem do Cabeçalho da NFSe
            sb.Append(@"<?xml version=""1.0"" encoding=""utf - 8""?>");
            // Every tag is appended as plain text, so the element order in the document is exactly
            // the order of these Append calls.
            sb.Append(@"<nota>");
            // The issuer's document, municipal registration, key and CEP come from the logged-in
            // company, not from the invoice.
            sb.Append($@"<cpfcnpj>{LoginCache.Empresa.Pessoa.CpfCnpj.Documento}</cpfcnpj>");
            sb.Append($@"<inscricao>{LoginCache.Empresa.InscricaoMunicipal}</inscricao>");
            sb.Append($@"<chave>{LoginCache.Empresa.ChaveNFSe}</chave>");
            sb.Append($@"<cep>{LoginCache.Empresa.Pessoa.Cep}</cep>");
            // Only the date part is written, as year-month-day; the time of day in DataNota is
            // dropped.
            sb.Append($@"<data>{nota.DataNota.ToString("yyyy-MM-dd")}</data>");
            sb.Append(@"<modelo>Eletrônica</modelo>");
            sb.Append(@"<serie>A</serie>");
            sb.Append(@"<situacao>Emitida</situacao>");
            // The observation passes through Strings.LimpaTexto instead of Escapar, unlike the
            // product and tomador texts.
            sb.Append($@"<texto>{Strings.LimpaTexto(nota.Observacao)}</texto>");
            // Inside an interpolated string "{0}" is the integer literal zero, so this tag and the
            // other "{0}" tags are written as 0.
            sb.Append($@"<fatura>{0}</fatura>");
            sb.Append($@"<orcamento>{0}</orcamento>");
            sb.Append($@"<pis>{0}</pis>");
            sb.Append($@"<csll>{0}</csll>");
            sb.Append($@"<cofins>{0}</cofins>");
            sb.Append($@"<irrf>{0}</irrf>");
            sb.Append($@"<irrf>{0}</irrf>");
            // "Dramerel" only for the two Simples Nacional regimes; every other regime writes "Não".
            sb.Append($@"<optante>{(LoginCache.Empresa.RegimeTributario == Domain.Cadastros.Enums.ERegimeTributario.SimplesNacional || LoginCache.Empresa.RegimeTributario == Domain.Cadastros.Enums.ERegimeTributario.SimplesNacionalExcessoSublimite ? "Dramerel" : "Não")}</optante>");
            sb.Append($@"<aliquota>{0}</aliquota>");

            //Montagem de serviços(Produtos)
            sb.Append(@"<servicos>");
            // One servico element per product, in list order; an empty Produtos list leaves an
            // empty servicos element.
            foreach (FiscalProdutoViewModel item in nota.Produtos)
            {
                sb.Append(SerializarProduto(item));
            }
            sb.Append(@"</servicos>");

            //Montagem do tomador
            sb.Append(@"<tomador>");

            // The tomador fields are written directly as children of tomador, with no wrapper
            // element.
            sb.Append(SerializarContribuinte(nota.Destinatario).ToString());

            sb.Append(@"</tomador>");

            // Retention and incidence are fixed texts, not read from the invoice.
            sb.Append(@"<retido>Não</retido>");
            sb.Append(@"<incidencia>Local</incidencia>");

            sb.Append(@"</nota>");

            // Parsing here turns the built text into a DOM and fails at once on malformed markup
            // instead of later at sending.
            XmlDocument nf = new XmlDocument();
            // The service and tomador texts are escaped; the company's fields are inserted as they
            // stand, so LoadXml throws if one of them breaks the XML.
            nf.LoadXml(sb.ToString());

            return nf;
        }

        /// <summary>
        /// Monta a tag de serviço(Produto)
        /// </summary>
        /// <param name="produto"></param>
        /// <returns></returns>
        private string SerializarProduto(FiscalProdutoViewModel produto)
        {
            StringBuilder sb = new StringBuilder();

            //Serializar o produto para a tag Serviço
            sb.Append(@"<servico>");
            // Quantity is written with its default ToString, not through Strings.RetornaMoedaXml
            // like the money fields.
            sb.Append($@"<quantidade>{produto.Quantidade}</quantidade>");
            // The description is escaped, so characters such as "&" or "<" do not break the
            // document.
            sb.Append($@"<atividade>{Escapar(produto.Descricao)}</atividade>");
            // Price, rate and total are all formatted by Strings.RetornaMoedaXml with 2 as its
            // second argument.
            sb.Append($@"<valor>{Strings.RetornaMoedaXml(produto.Preco, 2)}</valor>");
            sb.Append($@"<deducao>{0}</deducao>");
            // The product's Ncm value is what fills codigoservico.
            sb.Append($@"<codigoservico>{produto.Ncm}</codigoservico>");
            sb.Append($@"<aliquota>{Strings.RetornaMoedaXml(produto.AliquotaIcmsIss, 2)}</aliquota>");
            sb.Append($@"<inss>{0}</inss>");
            sb.Append($@"<total>{Strings.RetornaMoedaXml(produto.TotalBruto, 2)}</total>");
            sb.Append(@"</servico>");

            return sb.ToString();
        }

        /// <summary>
        /// Montar a tag do consumidor da NFSe
        /// </summary>
        /// <param name="destinatario"></param>
        /// <returns></returns>
        private StringBuilder SerializarContribuinte(DestinatarioViewModel destinatario)
        {
            // Returns the builder itself; MontarXml calls ToString on it when appending.
            StringBuilder sb = new StringBuilder();

            // Every field from the recipient goes through Escapar, so a null field produces an
            // empty element.
            sb.Append($@"<endereco>{Escapar(destinatario.Logradouro)}</endereco>");
            sb.Append($@"<numero>{Escapar(destinatario.Numero)}</numero>");
            sb.Append($@"<complemento>{Escapar(destinatario.Complemento)}</complemento>");
            sb.Append($@"<bairro>{Escapar(destinatario.Bairro)}</bairro>");
            sb.Append($@"<cep>{Escapar(destinatario.Cep)}</cep>");
            sb.Append($@"<cidade>{Escapar(destinatario.NomeCidade)}</cidade>");
            sb.Append($@"<uf>{Escapar(destinatario.Uf)}</uf>");
            sb.Append(@"<pais>Brasil</pais>");
            sb.Append($@"<nome>{Escapar(destinatario.Nome)}</nome>");
            sb.Append($@"<nomeFantasia>{Escapar(destinatario.Apelido)}</nomeFantasia>");
            // Registration, passport, nationality and phone tags are always written empty.
            sb.Append(@"<inscricao></inscricao>");
            sb.Append($@"<cpfCnpj>{Escapar(destinatario.CpfCnpj)}</cpfCnpj>");
            sb.Append($@"<rgie>{Escapar(destinatario.IE)}</rgie>");
            sb.Append( "<passaporte></passaporte>");
            sb.Append( "<nascionalidade></nascionalidade>");
            sb.Append($@"<email>{Escapar(destinatario.Email)}</email>");
            sb.Append( "<ddd></ddd>");
            sb.Append( "<fone></fone>");

            return sb;
        }

        /// <summary>
        /// Converts any value with ToString and replaces the XML special characters with entities,
        /// so "A &amp; B" becomes "A &amp;amp; B"; a null value yields null, which interpolation
        /// writes as nothing.
        /// </summary>
        private static string Escapar(object valor)
        {
            return SecurityElement.Escape(valor?.ToString());
        }

    }
}
