// Stand-in ICP-Brasil A1 certificate for a company (what CertificadoLocal looks for in the user's store):
// RSA 2048 with its private key, self-signed, valid a year, version 3 with key usage (digital signature,
// non-repudiation, key encipherment), a CRL distribution point and the company's CNPJ in the subject
// alternative name as otherName 2.16.76.1.3.3 ([0] OCTET STRING of the 14 digits). It is put in the
// CurrentUser\My store and its serial number returned, for IEstacaoApplicationService.AtualizarCertificado.
//   dotnet run --project stubs/Servicos -- certificado 11222333000181
// A stand-in certificate of that CNPJ already in the store, valid for more than 30 days, is used again.
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DRAMEREL.Stubs.Servicos
{
    public static class Certificado
    {
        public static string Criar(string cnpj)
        {
            using var loja = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            loja.Open(OpenFlags.ReadWrite);
            var nome = $"CN=EMPRESA DE TESTE:{cnpj}, OU=Certificado PJ A1, O=ICP-Brasil, C=BR";
            var existente = loja.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, nome, false)
                .FirstOrDefault(c => c.HasPrivateKey && c.NotAfter > DateTime.Now.AddDays(31));
            if (existente != null)
                return existente.SerialNumber;

            using var chave = RSA.Create(2048);
            var pedido = new CertificateRequest(nome, chave, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            pedido.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation | X509KeyUsageFlags.KeyEncipherment, true));
            pedido.CertificateExtensions.Add(CertificateRevocationListBuilder.BuildCrlDistributionPointExtension(new[] { "http://127.0.0.1/lcr/ac-teste.crl" }));
            var nomeAlternativo = new AsnWriter(AsnEncodingRules.DER);
            using (nomeAlternativo.PushSequence())
            using (nomeAlternativo.PushSequence(new Asn1Tag(TagClass.ContextSpecific, 0)))
            {
                nomeAlternativo.WriteObjectIdentifier("2.16.76.1.3.3");
                using (nomeAlternativo.PushSequence(new Asn1Tag(TagClass.ContextSpecific, 0)))
                    nomeAlternativo.WriteOctetString(Encoding.ASCII.GetBytes(cnpj));
            }
            pedido.CertificateExtensions.Add(new X509Extension("2.5.29.17", nomeAlternativo.Encode(), false));

            using var criado = pedido.CreateSelfSigned(DateTimeOffset.Now.AddMinutes(-5), DateTimeOffset.Now.AddYears(1));
            // Through PKCS#12 so that the key is kept with the certificate in the store.
            var certificado = X509CertificateLoader.LoadPkcs12(criado.Export(X509ContentType.Pfx), null, X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);
            loja.Add(certificado);
            return certificado.SerialNumber;
        }
    }
}
