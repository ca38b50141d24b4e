/*
 * Maps a Fornecedor to its view model by copying Id, Observacao and FornecedorTipoId and mapping
 * Pessoa through context.Mapper.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.ApplicationService.AutoMapper.ConvertUsing
{
    public class FornecedorToFornecedorViewModel : ITypeConverter<Fornecedor, FornecedorViewModel>
    {
        public FornecedorViewModel Convert(Fornecedor source, FornecedorViewModel destination, ResolutionContext context)
        {
            if(source == null)
                return null;

            // Returns null for a null supplier. Otherwise it always builds a fresh instance and
            // ignores the destination passed in.
            destination = new FornecedorViewModel()
            {
                Id = source.Id,
                Observacao = source.Observacao,
                FornecedorTipoId = source.FornecedorTipoId,
                Pessoa = context.Mapper.Map<PessoaViewModel>(source.Pessoa)
            };

            return destination;
        }
    }
}
