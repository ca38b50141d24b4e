// Part of the replacement of the maker's library Include.Core (written from the call sites).
namespace Include.Core.Enums
{
    /// <summary>
    /// Alignment of a text inside a fixed-width field (see Strings.FormataTexto). The callers write
    /// the right alignment both as Direita and as DIREITA, so both names exist with one value.
    /// </summary>
    public enum EAlinhamentoTexto
    {
        /// <summary>Text at the start of the field, padding after it.</summary>
        Esquerda = 0,
        /// <summary>Text at the end of the field, padding before it (zero-filled numbers).</summary>
        Direita = 1,
        /// <summary>Same as Direita (upper-case spelling used by some callers).</summary>
        DIREITA = Direita,
    }
}
