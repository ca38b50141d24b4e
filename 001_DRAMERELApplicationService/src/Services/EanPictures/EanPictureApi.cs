/*
 * Queries an external barcode service at the address in EnderecosExternos.EanPictures for a
 * product's description, image or data record. The class is itself the HttpClient, so every
 * request reuses its BaseAddress, and each method blocks on the asynchronous call with .Result. A
 * failed status or any exception is swallowed, and the method falls back to an empty string or
 * null.
 */
using DRAMEREL.ApplicationService.Handlers;
using Newtonsoft.Json;
using DRAMEREL.ApplicationService.ViewModels.EanPictures;
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace DRAMEREL.ApplicationService.Services.EanPictures
{
    public class EanPictureApi : HttpClient
    {
        public EanPictureApi()
        {
            BaseAddress = new Uri(EnderecosExternos.EanPictures);
        }

        /// <summary>
        /// Reads the body of descricao/{codigoBarra} as UTF-8 text.
        /// </summary>
        public string BuscarDescricaoPorCodigoBarra(string codigoBarra)
        {
            try
            {
                using (HttpResponseMessage response = GetAsync($"descricao/{codigoBarra}").Result)
                {
                    if (response.IsSuccessStatusCode)
                    {
                        byte[] data = response.Content.ReadAsByteArrayAsync().Result;
                        return Encoding.UTF8.GetString(data);
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Fetches gtin/{codigoBarra}, decodes the bytes with System.Drawing and re-encodes them as
        /// PNG, so callers get PNG bytes whatever format the service sent.
        /// </summary>
        public byte[] BuscarImagemPorCodigoBarra(string codigoBarra)
        {
            try
            {
                using (HttpResponseMessage response = GetAsync($"gtin/{codigoBarra}").Result)
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var img = System.Drawing.Image.FromStream(response.Content.ReadAsStream());

                        using (var stream = new MemoryStream())
                        {
                            img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                            return stream.ToArray();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Deserializes the body of desc/{codigoBarra} with Newtonsoft.Json after decoding it with
        /// Encoding.Default.
        /// </summary>
        public EanPicturesResponseViewModel RecuperarDadosPorCodigoBarra(string codigoBarra)
        {
            try
            {
                using (HttpResponseMessage response = GetAsync($"desc/{codigoBarra}").Result)
                {
                    if (response.IsSuccessStatusCode)
                    {
                        byte[] data = response.Content.ReadAsByteArrayAsync().Result;
                        return JsonConvert.DeserializeObject<EanPicturesResponseViewModel>(Encoding.Default.GetString(data));
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
