/*
 * Maps a Contador to its view model: Id and Crc are copied, and Pessoa and the ContadorEmpresas
 * list go through context.Mapper.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ValueObjects;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.ApplicationService.AutoMapper.ConvertUsing
{
    public class ContadorToContadorViewModel : ITypeConverter<Contador, ContadorViewModel>
    {
        public ContadorViewModel Convert(Contador source, ContadorViewModel destination, ResolutionContext context)
        {
            if (source == null)
                return null;

            // Cnpj is always a new object. When source.Cnpj is null, that object is still created
            // and only its Documento is null.
            destination = new()
            {
                Id = source.Id,
                Cnpj = new()
                {
                    Documento = source.Cnpj?.Documento
                },
                Crc = source.Crc,
                Pessoa = context.Mapper.Map<PessoaViewModel>(source.Pessoa)
            };
            
            destination.ContadorEmpresas = context.Mapper.Map<List<ContadorEmpresaViewModel>>(source.ContadorEmpresas);

            return destination;
        }
    }
}
