/*
 * Maps a Medico to its view model by copying Id, CRM and Observacao and mapping Pessoa through
 * context.Mapper.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.ApplicationService.AutoMapper.ConvertUsing
{
    public class MedicoToMedicoViewModel : ITypeConverter<Medico, MedicoViewModel>
    {
        public MedicoViewModel Convert(Medico source, MedicoViewModel destination, ResolutionContext context)
        {
            if (source == null)
                return null;

            // Builds a new instance; a null Medico yields null.
            destination = new()
            {
                Id = source.Id,
                Pessoa = context.Mapper.Map<PessoaViewModel>(source.Pessoa),
                CRM = source.CRM,
                Observacao = source.Observacao
            };

            return destination;
        }
    }
}
