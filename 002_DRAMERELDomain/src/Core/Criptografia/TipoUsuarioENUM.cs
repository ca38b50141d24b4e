namespace DRAMEREL.Domain.Core.Criptografia
{
    /// <summary>
    /// User kinds kept beside the password keys; Revenda follows ETipoUsuario's last value.
    /// </summary>
    public enum TipoUsuarioENUM
    {
        /// <summary>
        /// The built-in system user, an administrator (ETipoUsuario.Administrador is 1).
        /// </summary>
        System = 1,
        Revenda = 5
    }
}
