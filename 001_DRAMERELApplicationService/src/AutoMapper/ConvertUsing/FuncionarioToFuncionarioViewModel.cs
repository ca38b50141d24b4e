/*
 * Maps a Funcionario to its view model by copying the card, admission, PIS, salary and type
 * fields, with Pessoa going through context.Mapper.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.ApplicationService.AutoMapper.ConvertUsing
{
    public class FuncionarioToFuncionarioViewModel : ITypeConverter<Funcionario, FuncionarioViewModel>
    {
        public FuncionarioViewModel Convert(Funcionario source, FuncionarioViewModel destination, ResolutionContext context)
        {
            if (source == null)
                return null;

            // A new instance replaces the destination argument. Fields added to Funcionario must
            // be listed here, or they stay at their defaults.
            destination = new()
            {
                Id = source.Id,
                Pessoa = context.Mapper.Map<PessoaViewModel>(source.Pessoa),
                NumeroCartao = source.NumeroCartao,
                DataAdmissao = source.DataAdmissao,
                NumeroPis = source.NumeroPis,
                Salario = source.Salario,
                Observacao = source.Observacao,
                FuncionarioTipoId = source.FuncionarioTipoId
            };

            return destination;
        }
    }
}
