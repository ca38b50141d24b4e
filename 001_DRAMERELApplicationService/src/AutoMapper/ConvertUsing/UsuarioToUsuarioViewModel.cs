/*
 * Maps a Usuario to its view model. Id, FuncionarioId, TipoUsuario and Login are copied.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Core.Criptografia;

namespace DRAMEREL.ApplicationService.AutoMapper.ConvertUsing;

public class UsuarioToUsuarioViewModel : ITypeConverter<Usuario, UsuarioViewModel>
{
    public UsuarioViewModel Convert(Usuario source, UsuarioViewModel destination, ResolutionContext context)
    {
        if (source == null)
            return null;

        // Senha holds source.Senha decrypted with the user's own ChaveCriptografia through
        // Cryptografia.DecryptStringAES, not the stored value.
        destination = new()
        {
            Id = source.Id,
            FuncionarioId = source.FuncionarioId,
            TipoUsuario = source.TipoUsuario,
            Login = source.Login,
            Senha = Cryptografia.DecryptStringAES(source.Senha, source.ChaveCriptografia)
        };

        return destination;
    }
}
