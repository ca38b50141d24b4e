/*
 * Builds NF-e 4.00 test documents as text. NovoCnpj and ChaveAcesso make digit strings that end in
 * Modulo11 check digits. NFe reads the number, model, cNF and check digit back out of such a key
 * by fixed positions, so a key must keep ChaveAcesso's 44-digit layout. Item values, taxes, totals
 * and instalments are computed in decimal, rounded to two places and written with invariant
 * formatting, and the finished string is parsed into an XmlDocument.
 */
using System.Globalization;
using System.Text;
using System.Xml;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// NF-e 4.00 documents written for the tests: an authorized nfeProc with its items (ICMS 00 at
    /// 12%, PIS 1.65%, COFINS 7.6%), its totals, two instalments and its authorization protocol.
    /// </summary>
    internal static class NotasDeTeste
    {
        private static readonly Random Aleatorio = new Random();

        public record Item(string Codigo, string Ean, string Nome, decimal Quantidade, decimal Preco, string Cfop = "5102");

        public static string NovoCnpj()
        {
            // Eight random root digits plus the branch 0001 give the twelve digits the check
            // digits are computed over.
            var digitos = Enumerable.Range(0, 8).Select(_ => Aleatorio.Next(10)).Concat(new[] { 0, 0, 0, 1 }).ToList();
            // The first check digit covers twelve digits, and the next line's covers thirteen
            // including the first, so the two calls must stay in this order.
            digitos.Add(Modulo11(digitos, 9));
            digitos.Add(Modulo11(digitos, 9));
            return string.Concat(digitos);
        }

        /// <summary>
        /// Weights 2..limite from the right, digit 0 when the rest is below 2.
        /// </summary>
        private static int Modulo11(List<int> digitos, int limite)
        {
            // Weights run from the right as 2, 3, ... up to limite, then start again at 2.
            // Example: digits 1,2,3 read as 3,2,1 with weights 2,3,4 give 6+6+4 = 16; 16 % 11 = 5,
            // so the digit is 11 - 5 = 6.
            var soma = digitos.AsEnumerable().Reverse().Select((d, i) => d * (2 + i % (limite - 1))).Sum();
            var resto = soma % 11;
            // Rests 0 and 1 would give 11 or 10, which are not single digits, so both map to 0.
            return resto < 2 ? 0 : 11 - resto;
        }

        public static string ChaveAcesso(string cnpj, int numero, DateTime data, string modelo = "55")
        {
            // This builds 43 digits: state code 11, yyMM, the CNPJ, model, series 001, a
            // nine-digit number, emission type 1 and an eight-digit random code. A CNPJ that is
            // not 14 long, or a number over nine digits, shifts the fields NFe reads by position.
            var chave = $"11{data:yyMM}{cnpj}{modelo}001{numero:000000000}1{Aleatorio.Next(10000000, 99999999)}";
            return chave + Modulo11(chave.Select(c => c - '0').ToList(), 9);
        }

        /// <summary>
        /// Writes two decimals with a dot whatever the machine culture, so 1.5m gives "1.50".
        /// </summary>
        private static string V(decimal valor) => valor.ToString("0.00", CultureInfo.InvariantCulture);

        public static XmlDocument NFe(string chave, string cnpjEmitente, string nomeEmitente, string cnpjDestinatario, DateTime data, string natureza, params Item[] itens)
        {
            var numero = int.Parse(chave.Substring(25, 9));
            var det = new StringBuilder();
            for (var i = 0; i < itens.Length; i++)
            {
                var x = itens[i];
                // Each item total is rounded before its taxes are taken. For example, 3 x 1.333 =
                // 3.999 becomes 4.00, and its ICMS at 12% is 0.48.
                var total = Math.Round(x.Quantidade * x.Preco, 2);
                det.Append($"<det nItem=\"{i + 1}\"><prod><cProd>{x.Codigo}</cProd><cEAN>{x.Ean}</cEAN><xProd>{x.Nome}</xProd><NCM>22021000</NCM><CFOP>{x.Cfop}</CFOP>" +
                    $"<uCom>UN</uCom><qCom>{V(x.Quantidade)}</qCom><vUnCom>{V(x.Preco)}</vUnCom><vProd>{V(total)}</vProd><cEANTrib>{x.Ean}</cEANTrib><uTrib>UN</uTrib><qTrib>{V(x.Quantidade)}</qTrib><vUnTrib>{V(x.Preco)}</vUnTrib><indTot>1</indTot></prod>" +
                    $"<imposto><ICMS><ICMS00><orig>0</orig><CST>00</CST><modBC>3</modBC><vBC>{V(total)}</vBC><pICMS>12.00</pICMS><vICMS>{V(Math.Round(total * 0.12M, 2))}</vICMS></ICMS00></ICMS>" +
                    $"<IPI><cEnq>999</cEnq><IPINT><CST>53</CST></IPINT></IPI>" +
                    $"<PIS><PISAliq><CST>01</CST><vBC>{V(total)}</vBC><pPIS>1.65</pPIS><vPIS>{V(Math.Round(total * 0.0165M, 2))}</vPIS></PISAliq></PIS>" +
                    $"<COFINS><COFINSAliq><CST>01</CST><vBC>{V(total)}</vBC><pCOFINS>7.60</pCOFINS><vCOFINS>{V(Math.Round(total * 0.076M, 2))}</vCOFINS></COFINSAliq></COFINS></imposto></det>");
            }
            // The totals add up the rounded per-item values, so vProd and vICMS match the det
            // lines to the cent.
            var vProd = itens.Sum(x => Math.Round(x.Quantidade * x.Preco, 2));
            var vICMS = itens.Sum(x => Math.Round(Math.Round(x.Quantidade * x.Preco, 2) * 0.12M, 2));
            // Decimal Math.Round sends a midpoint to the even digit, and the second instalment is
            // vProd minus the first. For vProd 225.61, half is 112.805, which gives instalments of
            // 112.80 and 112.81 that add back to 225.61.
            var metade = Math.Round(vProd / 2, 2);

            // Names and natureza go into the text unescaped, so a value holding & or < makes
            // LoadXml throw. cNF, mod and cDV come from key positions 35..42, 20..21 and 43.
            var xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><nfeProc versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\">" +
                $"<infNFe versao=\"4.00\" Id=\"NFe{chave}\"><ide><cUF>11</cUF><cNF>{chave.Substring(35, 8)}</cNF><natOp>{natureza}</natOp><mod>{chave.Substring(20, 2)}</mod><serie>1</serie><nNF>{numero}</nNF>" +
                $"<dhEmi>{data:yyyy-MM-dd}T10:00:00-04:00</dhEmi><tpNF>1</tpNF><idDest>1</idDest><cMunFG>1100015</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>{chave[43]}</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>0</indFinal><indPres>1</indPres><procEmi>0</procEmi><verProc>1.0</verProc></ide>" +
                $"<emit><CNPJ>{cnpjEmitente}</CNPJ><xNome>{nomeEmitente}</xNome><xFant>{nomeEmitente}</xFant><enderEmit><xLgr>AVENIDA BRASIL</xLgr><nro>500</nro><xBairro>INDUSTRIAL</xBairro><cMun>1100015</cMun><xMun>ALTA FLORESTA D'OESTE</xMun><UF>RO</UF><CEP>76954000</CEP><cPais>1058</cPais><xPais>BRASIL</xPais><fone>6934440000</fone></enderEmit><IE>00000000062308</IE><CRT>3</CRT></emit>" +
                $"<dest><CNPJ>{cnpjDestinatario}</CNPJ><xNome>DESTINATARIO</xNome><enderDest><xLgr>RUA DAS FLORES</xLgr><nro>100</nro><xBairro>CENTRO</xBairro><cMun>1100015</cMun><xMun>ALTA FLORESTA D'OESTE</xMun><UF>RO</UF><CEP>78000000</CEP></enderDest><indIEDest>9</indIEDest></dest>" +
                det +
                $"<total><ICMSTot><vBC>{V(vProd)}</vBC><vICMS>{V(vICMS)}</vICMS><vICMSDeson>0.00</vICMSDeson><vFCP>0.00</vFCP><vBCST>0.00</vBCST><vST>0.00</vST><vFCPST>0.00</vFCPST><vFCPSTRet>0.00</vFCPSTRet><vProd>{V(vProd)}</vProd><vFrete>0.00</vFrete><vSeg>0.00</vSeg><vDesc>0.00</vDesc><vII>0.00</vII><vIPI>0.00</vIPI><vIPIDevol>0.00</vIPIDevol><vPIS>0.00</vPIS><vCOFINS>0.00</vCOFINS><vOutro>0.00</vOutro><vNF>{V(vProd)}</vNF></ICMSTot></total>" +
                "<transp><modFrete>9</modFrete></transp>" +
                $"<cobr><fat><nFat>{numero}</nFat><vOrig>{V(vProd)}</vOrig><vLiq>{V(vProd)}</vLiq></fat><dup><nDup>001</nDup><dVenc>{data.AddDays(30):yyyy-MM-dd}</dVenc><vDup>{V(metade)}</vDup></dup><dup><nDup>002</nDup><dVenc>{data.AddDays(60):yyyy-MM-dd}</dVenc><vDup>{V(vProd - metade)}</vDup></dup></cobr>" +
                $"<pag><detPag><indPag>1</indPag><tPag>15</tPag><vPag>{V(vProd)}</vPag></detPag></pag></infNFe></NFe>" +
                $"<protNFe versao=\"4.00\"><infProt><tpAmb>2</tpAmb><verAplic>RO4.00</verAplic><chNFe>{chave}</chNFe><dhRecbto>{data:yyyy-MM-dd}T10:05:00-04:00</dhRecbto><nProt>111{numero:000000000000}</nProt><digVal>ZGlnZXN0ZGV0ZXN0ZQ==</digVal><cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo></infProt></protNFe></nfeProc>";

            var documento = new XmlDocument();
            documento.LoadXml(xml);
            return documento;
        }
    }
}
