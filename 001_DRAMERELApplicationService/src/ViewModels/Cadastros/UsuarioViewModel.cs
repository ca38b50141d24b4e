using DRAMEREL.Domain.Cadastros.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// System user tied to an employee. Senha holds the plain password: it is decrypted when read
    /// and encrypted again when saved.
    /// </summary>
    public class UsuarioViewModel
    {
        public UsuarioViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public Guid FuncionarioId { get; set; }
        public ETipoUsuario TipoUsuario { get; set; }
        public string Login { get; set; }
        public string Senha { get; set; }
    }
}
