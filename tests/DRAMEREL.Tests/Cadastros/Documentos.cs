namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// A fresh valid CPF for each record, so records of one run never share a person by document.
    /// </summary>
    public static class Documentos
    {
        private static readonly Random Aleatorio = new Random();

        public static string NovoCpf()
        {
            var digitos = Enumerable.Range(0, 9).Select(_ => Aleatorio.Next(10)).ToList();
            digitos.Add(Digito(digitos));
            digitos.Add(Digito(digitos));
            return string.Concat(digitos);
        }

        /// <summary>
        /// Modulo 11 over the weights from the count of digits plus one down to 2.
        /// </summary>
        private static int Digito(List<int> digitos)
        {
            var soma = digitos.Select((d, i) => d * (digitos.Count + 1 - i)).Sum();
            var resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        public static string NomeUnico(string prefixo) => $"{prefixo} {Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper()}";
    }
}
