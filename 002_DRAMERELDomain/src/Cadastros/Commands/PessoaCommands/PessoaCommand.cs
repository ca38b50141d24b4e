/*
 * General person command with the same seventeen-value shape as the insert and update commands,
 * all stored through BasePessoaCommand.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.PessoaCommands
{
    public class PessoaCommand : BasePessoaCommand
    {
        public PessoaCommand(Guid id, string nome, string apelido, DateTime? dataNascimento, string cpfCnpj, string rg, 
            string iE, string logradouro, string numero, string bairro, string complemento, Guid? cidadeId,
            string cep, string email, string telefone, 
            string celular, string fax) : base(id, nome, apelido, dataNascimento, cpfCnpj, rg, iE, logradouro,
                numero, bairro, complemento, cidadeId, cep, email, telefone, celular, fax)
        {
        }
    }
}
