/*
 * Maps a Pessoa entity to PessoaViewModel. The Cidade navigation is handed to context.Mapper, and
 * the CpfCnpj value object is reduced to its Documento string. The other converters here that map
 * a Pessoa through context.Mapper receive whatever map is registered for this pair.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ValueObjects;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;

namespace DRAMEREL.ApplicationService.AutoMapper.ConvertUsing
{
    public class PessoaToPessoaViewModel : ITypeConverter<Pessoa, PessoaViewModel>
    {
        public PessoaViewModel Convert(Pessoa source,  PessoaViewModel destination, ResolutionContext context)
        {
            if (source == null)
                return null;

            // CpfCnpj becomes "" when the value object is null, not null. Callers that test for a
            // missing document therefore see an empty string.
            destination = new()
            {
                Id = source.Id,
                Nome = source.Nome,
                Apelido = source.Apelido,
                DataNascimento = source.DataNascimento,
                CpfCnpj = source.CpfCnpj == null ? "": source.CpfCnpj.Documento,
                Rg = source.Rg,
                IE = source.IE,
                Logradouro = source.Logradouro,
                Numero = source.Numero,
                Bairro = source.Bairro,
                Complemento = source.Complemento,
                CidadeId = source.CidadeId,
                Cidade = context.Mapper.Map<CidadeViewModel>(source.Cidade),
                Cep = source.Cep,
                Telefone = source.Telefone,
                Celular = source.Celular,
                Fax = source.Fax,
                Email = source.Email
            };

            return destination;
        }
    }
}
