/*
 * Runs the barcode look-up service against a local EAN picture service. For one barcode it fetches
 * the product data, the description and the image. A known code yields data, a name and a PNG
 * sized to the width and height constants that EanPictures exposes. An unknown code yields null
 * data, an empty description and no image.
 */
using System.Buffers.Binary;
using DRAMEREL.ApplicationService.Interfaces.EanPictures;
using DRAMEREL.ApplicationService.ViewModels.EanPictures;
using DRAMEREL.Stubs.Servicos;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Servicos
{
    /// <summary>
    /// Product data, name and picture by barcode against the EAN pictures stand-in
    /// (stubs/Servicos/EanPictures.cs); the picture goes through System.Drawing (libgdiplus).
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class EanPicturesTests
    {
        private readonly BancoFixture _banco;

        public EanPicturesTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// All three calls run inside one Executar, and the Assert.Empty inside fails the test if
        /// any of them raises a notification.
        /// </summary>
        private (EanPicturesResponseViewModel, string, byte[]) Buscar(string ean)
        {
            (EanPicturesResponseViewModel, string, byte[]) achado = default;
            Assert.Empty(_banco.Executar<IEanPicturesApplicationService>(s =>
                achado = (s.RecuperarDadosPorCodigoBarra(ean), s.BuscarDescricaoPorCodigoBarra(ean), s.BuscarImagemPorCodigoBarra(ean))).Mensagens());
            return achado;
        }

        [Fact]
        public void Codigo_de_barras_traz_dados_descricao_e_imagem_em_png()
        {
            var (dados, descricao, imagem) = Buscar("7891000100103");

            Assert.Equal(("200", "LEITE CONDENSADO LATA 395G", "04029900", "1700700", "NESTLÉ"), (dados.Status, dados.Nome, dados.Ncm, dados.Cest, dados.Marca));
            Assert.Equal("LEITE CONDENSADO LATA 395G", descricao);
            // The first four bytes must be the PNG file signature.
            Assert.Equal(new byte[] { 137, 80, 78, 71 }, imagem[..4]);
            // A PNG stores width and height as big-endian 32-bit integers at byte offsets 16 and
            // 20, so both are read there and compared with the constants.
            Assert.Equal((EanPictures.LarguraImagem, EanPictures.AlturaImagem),
                (BinaryPrimitives.ReadInt32BigEndian(imagem.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(imagem.AsSpan(20))));
        }

        [Fact]
        public void Codigo_de_barras_desconhecido_nao_traz_nada()
        {
            var (dados, descricao, imagem) = Buscar("7890000000017");
            // The description comes back as an empty string, not null, while the data and the
            // image are null.
            Assert.Equal((null, "", null), (dados, descricao, imagem));
        }
    }
}
