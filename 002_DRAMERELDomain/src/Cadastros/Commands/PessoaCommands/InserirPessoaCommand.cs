/*
 * Insert command for a person record. Like the update command, it only forwards its seventeen
 * arguments to BasePessoaCommand, which applies the nickname fallback.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.PessoaCommands
{
    public class InserirPessoaCommand : BasePessoaCommand
    {
        public InserirPessoaCommand(Guid id, string nome, string apelido, DateTime? dataNascimento, string cpfCnpj, string rg,
            string iE, string logradouro, string numero, string bairro, string complemento, Guid? cidadeId,
            string cep, string email, string telefone,
            string celular, string fax) : base(id, nome, apelido, dataNascimento, cpfCnpj, rg, iE, logradouro,
                numero, bairro, complemento, cidadeId, cep, email, telefone, celular, fax)
        {
        }
    }
}
