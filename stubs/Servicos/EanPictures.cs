// Stand-in for EAN Pictures (product data by barcode), as EanPictureApi calls it, under /eanpictures/api/:
// gtin/{ean} a blank placeholder PNG made here, descricao/{ean} the product's name as text,
// desc/{ean} its data as JSON, all from Dados/eanpictures.txt; an unknown barcode answers 404.
using System.Buffers.Binary;
using System.IO.Compression;
using System.Text;

namespace DRAMEREL.Stubs.Servicos
{
    /// <summary>
    /// Reads eanpictures.txt once, at mapping, into a dictionary keyed by each line's first
    /// |-separated field (blank and # lines skipped, a repeated barcode throws); each route looks
    /// the barcode up there, the text and JSON routes taking fields 1 to 8, and the image route
    /// builds a white PNG by hand on every hit.
    /// </summary>
    public static class EanPictures
    {
        public const int LarguraImagem = 120, AlturaImagem = 90;

        public static void Mapear(WebApplication app)
        {
            var produtos = Servidor.LerDados("eanpictures.txt").Split('\n').Select(l => l.Trim())
                .Where(l => l != "" && !l.StartsWith('#')).Select(l => l.Split('|')).ToDictionary(c => c[0]);

            app.MapGet("/eanpictures/api/gtin/{ean}", (string ean) =>
                produtos.ContainsKey(ean) ? Results.File(Png(LarguraImagem, AlturaImagem), "image/png") : Results.NotFound());
            app.MapGet("/eanpictures/api/descricao/{ean}", (string ean) =>
                produtos.TryGetValue(ean, out var p) ? Results.Text(p[1], "text/plain", Encoding.UTF8) : Results.NotFound());
            app.MapGet("/eanpictures/api/desc/{ean}", (string ean) =>
                produtos.TryGetValue(ean, out var p)
                    ? Results.Json(new Dictionary<string, string> { ["Status"] = "200", ["Status_Desc"] = "Produto encontrado", ["Nome"] = p[1], ["Ncm"] = p[2],
                        ["Cest_Codigo"] = p[3], ["Embalagem"] = p[4], ["QuantidadeEmbalagem"] = p[5], ["Marca"] = p[6], ["Categoria"] = p[7], ["Peso"] = p[8] })
                    : Results.NotFound());
        }

        /// <summary>
        /// A white RGB PNG: signature, IHDR, one IDAT of zlib-compressed rows (filter byte 0 each), IEND.
        /// </summary>
        private static byte[] Png(int largura, int altura)
        {
            var linhas = new byte[(largura * 3 + 1) * altura];
            Array.Fill(linhas, (byte)0xFF);
            for (int y = 0; y < altura; y++)
                linhas[y * (largura * 3 + 1)] = 0;
            var idat = new MemoryStream();
            using (var zlib = new ZLibStream(idat, CompressionLevel.Optimal, true))
                zlib.Write(linhas);

            var cabecalho = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(cabecalho, largura);
            BinaryPrimitives.WriteInt32BigEndian(cabecalho.AsSpan(4), altura);
            cabecalho[8] = 8;
            cabecalho[9] = 2;
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Bloco(png, "IHDR", cabecalho);
            Bloco(png, "IDAT", idat.ToArray());
            Bloco(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        private static void Bloco(Stream png, string tipo, byte[] dados)
        {
            var corpo = Encoding.ASCII.GetBytes(tipo).Concat(dados).ToArray();
            var numero = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(numero, dados.Length);
            png.Write(numero);
            png.Write(corpo);
            uint crc = 0xFFFFFFFF;
            foreach (var b in corpo)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BinaryPrimitives.WriteUInt32BigEndian(numero, ~crc);
            png.Write(numero);
        }
    }
}
