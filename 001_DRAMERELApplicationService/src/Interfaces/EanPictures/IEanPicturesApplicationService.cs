using DRAMEREL.ApplicationService.ViewModels.EanPictures;

namespace DRAMEREL.ApplicationService.Interfaces.EanPictures;

/// <summary>
/// Product data looked up by EAN barcode. It returns the image and the description, each alone or
/// together in one response.
/// </summary>
public interface IEanPicturesApplicationService
{
    /// <summary>
    /// Retorna o arquivo de imagem do produto a partir do código de barras informado (EAN)
    /// </summary>
    /// <param name="codigoBarra"></param>
    /// <returns></returns>
    byte[] BuscarImagemPorCodigoBarra(string codigoBarra);

    /// <summary>
    /// Retorna a descrição do produto informado apartir do código de barra
    /// </summary>
    /// <param name="codigoBarra"></param>
    /// <returns></returns>
    string BuscarDescricaoPorCodigoBarra(string codigoBarra);

    /// <summary>
    /// Busca os dados do produto apartir do código de barra no serviço EanPictures
    /// Contém descrição e imagem do produto
    /// </summary>
    /// <param name="codigoBarra"></param>
    /// <returns></returns>
    EanPicturesResponseViewModel RecuperarDadosPorCodigoBarra(string codigoBarra);
}
