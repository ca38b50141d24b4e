/*
 * Holds one email attachment: its file name and its raw content bytes.
 */
namespace DRAMEREL.ApplicationService.ViewModels.Mensagens
{
    public class EmailAnexoViewModel
    {
        public string NomeArquivo { get; set; }

        public byte[] Bytes { get; set; }
    }
}
