/*
 * Exposes the barcode lookups of IEanPicturesApplicationService by passing each call unchanged to
 * an injected EanPictureApi, so its empty-string and null fallbacks reach callers as they are.
 */
using DRAMEREL.ApplicationService.Interfaces.EanPictures;
using DRAMEREL.ApplicationService.ViewModels.EanPictures;

namespace DRAMEREL.ApplicationService.Services.EanPictures
{
    public class EanPicuresApplicationService : BaseApplicationService, IEanPicturesApplicationService
    {
        /// <summary>
        /// A single client supplied through the constructor, used by every method.
        /// </summary>
        private EanPictureApi api;

        public EanPicuresApplicationService(EanPictureApi api)
        {
            this.api = api;
        }

        public string BuscarDescricaoPorCodigoBarra(string codigoBarra)
        {
            return api.BuscarDescricaoPorCodigoBarra(codigoBarra);
        }

        public byte[] BuscarImagemPorCodigoBarra(string codigoBarra)
        {
            return api.BuscarImagemPorCodigoBarra(codigoBarra);
        }

        public EanPicturesResponseViewModel RecuperarDadosPorCodigoBarra(string codigoBarra)
        {
            return api.RecuperarDadosPorCodigoBarra(codigoBarra);
        }
    }
}
