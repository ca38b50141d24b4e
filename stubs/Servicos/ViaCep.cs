// Stand-in for ViaCEP (postal code look-up), as BuscaCepApplicationService calls it:
// GET /viacep/ws/{cep}/json/ answers the address of a postal code from Dados/viacep.txt;
// a code of other than 8 digits answers 400, an unknown one {"erro": true}.
namespace DRAMEREL.Stubs.Servicos
{
    public static class ViaCep
    {
        public static void Mapear(WebApplication app)
        {
            var enderecos = Servidor.LerDados("viacep.txt").Split('\n').Select(l => l.Trim())
                .Where(l => l != "" && !l.StartsWith('#')).Select(l => l.Split('|')).ToDictionary(c => c[0]);

            app.MapGet("/viacep/ws/{cep}/json/", (string cep) =>
            {
                if (cep.Length != 8 || !cep.All(char.IsAsciiDigit))
                    return Results.BadRequest();
                if (!enderecos.TryGetValue(cep, out var c))
                    return Results.Json(new { erro = true });
                return Results.Json(new { cep = cep.Insert(5, "-"), logradouro = c[1], complemento = c[2], bairro = c[3], localidade = c[4], uf = c[5], ibge = c[6] });
            });
        }
    }
}
