/*
 * Turns an Adquirente entity into an AdquirenteViewModel for AutoMapper. Scalar fields are copied
 * by hand and nested collections are handed back to context.Mapper. Only payment means whose
 * TipoIntegracao is Pos are carried over.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.ApplicationService.AutoMapper.ConvertUsing;

public class AdquirenteToAdquirenteViewModel : ITypeConverter<Adquirente, AdquirenteViewModel>
{
    public AdquirenteViewModel Convert(Adquirente source, AdquirenteViewModel destination, ResolutionContext context)
    {
        if (source == null)
            return null;

        // Any destination passed in is discarded and a new view model is always returned.
        destination = new AdquirenteViewModel
        {
            Id = source.Id,
            FornecedorId = source.FornecedorId,
            Identificacao = source.Identificacao,
            NomeRede = source.NomeRede,
            MeiosPagamento = context.Mapper.Map<List<AdquirenteMeioViewModel>>(source.MeiosPagamento.Where(x => x.TipoIntegracao == ETipoIntegracaoAdquirente.Pos)),
            Planos = context.Mapper.Map<List<AdquirentePlanoViewModel>>(source.Planos),
            PrazoRecebimentoDebito = source.PrazoRecebimentoDebito,
            PrazoRecebimentoCredito = source.PrazoRecebimentoCredito,
            DetalharBandeiraFechamentoCaixa = source.DetalharBandeiraFechamentoCaixa
        };

        // Bandeiras is not set in the initializer, so Add depends on the view model creating that
        // list itself.
        foreach (var bandeira in source.Bandeiras)
        {
            var adquirenteBandeiraViewModel = context.Mapper.Map<AdquirenteBandeiraViewModel>(bandeira);
            // The plans are mapped separately and overwrite whatever the bandeira map put in
            // Planos.
            adquirenteBandeiraViewModel.Planos = context.Mapper.Map<List<AdquirenteBandeiraPlanoViewModel>>(bandeira.Planos);
            destination.Bandeiras.Add(adquirenteBandeiraViewModel);
        }

        return destination;
    }
}
