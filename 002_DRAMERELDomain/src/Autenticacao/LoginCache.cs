/*
 * Process-wide static holder for the logged-in session: user and employee ids, user type, company,
 * station, fiscal URLs, operation natures, cash register and price tables. Any code can read or
 * replace these values at any time. Nothing here resets them between logins.
 */
#region

using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.ControleFiscal.Entities;

#endregion

namespace DRAMEREL.Domain.Autenticacao
{
    public static class LoginCache
    {
        public static Guid UsuarioId { get; set; }

        public static ETipoUsuario TipoUsuario { get; set; }

        public static Guid FuncionarioId { get; set; }

        public static Empresa Empresa { get; set; }

        public static Estacao Estacao { get; set; }

        public static string UsuarioNome { get; set; }

        public static FiscalUrl UrlNFCe { get; set; }

        public static FiscalUrl UrlNFe { get; set; }

        public static List<FiscalNatureza> NaturezasOperacao { get; set; }

        /// <summary>
        /// Read-only; each get reads Cliente.Factory.ConsumidorId, so it always follows that
        /// factory value.
        /// </summary>
        public static Guid ClienteConsumidorId
        {
            get { return Cliente.Factory.ConsumidorId; }
        }

        public static Guid CaixaId { get; set; }        

        public static List<TabelaPreco> TabelasPreco { get; set; }        
        
        /// <summary>
        /// Starts as the Id of TabelaPreco.Factory.Vista when the static class is first
        /// initialized, until some code assigns another table.
        /// </summary>
        public static Guid TabelaPrecoAtiva { get; set; }
           = TabelaPreco.Factory.Vista.Id;
        
    }
}
