/*
 * Login input: credentials plus a CaixaId Guid and an EmpresaId byte that may be null.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Login
{
    public class LoginViewModel
    {
        public string Login { get; set; }
        public string Senha { get; set; }
        public Guid CaixaId { get; set; }
        public byte? EmpresaId { get; set; }
    }
}
