/*
 * Customer search fields numbered 0 to 3; the & in each description marks a shortcut letter in the
 * Windows Forms label convention.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EClienteBusca
    {
        [Description("RAZÃO / &NOME")]
        Nome,
        [Description("&FANTASIA / APELIDO")]
        Apelido,
        [Description("&ENDEREÇO")]
        Endereco,
        [Description("&TELEFONE")]
        Telefone
    }
}
