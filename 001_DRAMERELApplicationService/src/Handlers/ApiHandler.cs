/*
 * Turns an HTTP response into an ApiResult. On status 200 the body is read, kept as raw text in
 * Content and deserialized as T into Retorno. On any other status both stay null, and Mensagem
 * holds a Portuguese message naming the failure. Callers tell success from failure by which of
 * these fields is set.
 */
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;

namespace DRAMEREL.ApplicationService.Handlers
{
    public static class ApiHandler
    {
        public static ApiResult Deserializar<T>(HttpResponseMessage response)
        {
            var result = new ApiResult();
            switch (response.StatusCode)
            {
                //OK Status code 200 
                case HttpStatusCode.OK:
                    // Result blocks the calling thread until the whole body has been read as a
                    // string.
                    result.Content = response.Content.ReadAsStringAsync().Result;
                    // Retorno is typed object, so the caller must cast it back to T.
                    result.Retorno = JsonConvert.DeserializeObject<T>(result.Content);
                    break;

                case HttpStatusCode.BadRequest://Status Code -400-
                    result.Mensagem = "Bad request.";
                    break;

                case HttpStatusCode.Unauthorized://Status Code -401
                    result.Mensagem = "Acesso não autorizado. Verifique as informações de autenticação (como usuário e senha).";
                    break;

                case HttpStatusCode.NotFound://Status Code -404
                    result.Mensagem = "Página não encontrada. Verifique a URL.";
                    break;

                default:
                    // Every status not listed above lands here, including other 2xx codes such as
                    // 201, which therefore return a message and no content.
                    result.Mensagem = $"Não foi possível consumir o serviço. Erro ({response.StatusCode})";
                    break;
            }
            return result;
        }
    }

    public class ApiResult
    {
        public string Mensagem { get; set; }
        public string Content { get; set; }
        public object Retorno { get; set; }
    }
}
