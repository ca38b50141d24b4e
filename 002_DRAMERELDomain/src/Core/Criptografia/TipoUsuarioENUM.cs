namespace DRAMEREL.Domain.Core.Criptografia
{
    /// <summary>
    /// User kinds kept beside the password keys; Revenda follows ETipoUsuario's last value.
    /// </summary>
    public enum TipoUsuarioENUM
    {
        Revenda = 5
    }
}
