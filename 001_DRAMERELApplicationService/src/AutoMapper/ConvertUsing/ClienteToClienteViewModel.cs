/*
 * Builds a ClienteViewModel from a Cliente entity. Most fields are copied one by one: billing
 * address, work data, spouse data, parents' data and the fiscal and credit settings. Pessoa,
 * Autorizados and ReferenciasComerciais are passed to context.Mapper, so whatever maps are
 * registered for those types decide their shape. The Pessoa → PessoaViewModel converter in this
 * document is one such map.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ValueObjects;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;

namespace DRAMEREL.ApplicationService.AutoMapper.ConvertUsing
{
    public class ClienteToClienteViewModel : ITypeConverter<Cliente, ClienteViewModel>
    {
        /// <summary>
        /// A converter of this kind takes the place of AutoMapper's member-by-member convention
        /// mapping. A property added to Cliente or ClienteViewModel stays empty in the result until
        /// it is assigned in the initializer below. The destination argument is overwritten. A call
        /// such as Map(source, existing) therefore does not update the caller's existing instance,
        /// and only the returned object carries the values.
        /// </summary>
        public ClienteViewModel Convert(Cliente source, ClienteViewModel destination, ResolutionContext context)
        {
            // A null client maps to null, not to an empty view model.
            if(source == null)
                return null;

            // Flat fields are copied as they are, with no formatting or defaulting. A null
            // Observacao or a null billing street stays null in the view model.
            destination = new()
            {
                Id = source.Id,
                DiaFechamento = source.DiaFechamento,
                FormaFechamento = source.FormaFechamento,
                LimiteCredito = source.LimiteCredito,
                Observacao = source.Observacao,
                Bloqueado = source.Bloqueado,
                BloquearAtraso = source.BloquearAtraso,
                DataCadastro = source.DataCadastro,
                VenderPrecoCusto = source.VenderPrecoCusto,
                NaoCobrarJuros = source.NaoCobrarJuros,
                IndicacaoMarketingId = source.IndicacaoMarketingId,
                ClienteTipoId = source.ClienteTipoId,
                Pessoa = context.Mapper.Map<PessoaViewModel>(source.Pessoa),
                AvisoCobranca = source.AvisoCobranca,
                AvisoVenda = source.AvisoVenda,
                CobrancaLogradouro = source.CobrancaLogradouro,
                CobrancaNumero = source.CobrancaNumero,
                CobrancaComplemento = source.CobrancaComplemento,
                CobrancaBairro = source.CobrancaBairro,
                CobrancaCidade = source.CobrancaCidade,
                CobrancaUF = source.CobrancaUF,
                CobrancaCep = source.CobrancaCep,
                Trabalho = source.Trabalho,
                TrabalhoLogradouro = source.TrabalhoLogradouro,
                TrabalhoNumero = source.TrabalhoNumero,
                TrabalhoComplemento = source.TrabalhoComplemento,
                TrabalhoBairro = source.TrabalhoBairro,
                TrabalhoCidade = source.TrabalhoCidade,
                TrabalhoUF = source.TrabalhoUF,
                TrabalhoCep = source.TrabalhoCep,
                TrabalhoSalario = source.TrabalhoSalario,
                ConjugeNome = source.ConjugeNome,
                ConjugeCpf = source.ConjugeCpf,
                ConjugeRg = source.ConjugeRg,
                ConjugeTrabalho = source.ConjugeTrabalho,
                ConjugeTrabalhoLogradouro = source.ConjugeTrabalhoLogradouro,
                ConjugeTrabalhoNumero = source.ConjugeTrabalhoNumero,
                ConjugeTrabalhoComplemento = source.ConjugeTrabalhoComplemento,
                ConjugeTrabalhoBairro = source.ConjugeTrabalhoBairro,
                ConjugeTrabalhoCidade = source.ConjugeTrabalhoCidade,
                ConjugeTrabalhoCep = source.ConjugeTrabalhoCep,
                ConjugeTrabalhoUF = source.ConjugeTrabalhoUF,
                ConjugeTrabalhoSalario = source.ConjugeTrabalhoSalario,
                EstadoCivil = source.EstadoCivil,
                FiliacaoPai = source.FiliacaoPai,
                FiliacaoMae = source.FiliacaoMae,
                FiliacaoLogradouro = source.FiliacaoLogradouro,
                FiliacaoNumero = source.FiliacaoNumero,
                FiliacaoComplemento = source.FiliacaoComplemento,
                FiliacaoBairro = source.FiliacaoBairro,
                FiliacaoCidade = source.FiliacaoCidade,
                FiliacaoUF = source.FiliacaoUF,
                FiliacaoCep = source.FiliacaoCep,
                ConjugeDataNascimento = source.ConjugeDataNascimento,
                ConjugeTrabalhoCargo = source.ConjugeTrabalhoCargo,
                ConjugeTrabalhoDataAdmissao = source.ConjugeTrabalhoDataAdmissao,
                ConjugeTrabalhoTelefone = source.ConjugeTrabalhoTelefone,
                FiliacaoTelefone = source.FiliacaoTelefone,
                TrabalhoCargo = source.TrabalhoCargo,
                TrabalhoDataAdmissao = source.TrabalhoDataAdmissao,
                TrabalhoTelefone = source.TrabalhoTelefone,
                FiscalNaturezaId = source.FiscalNaturezaId,
                Autorizados = context.Mapper.Map<List<AutorizadoViewModel>>(source.Autorizados),
                ReferenciasComerciais = context.Mapper.Map<List<ReferenciaComercialViewModel>>(source.ReferenciasComerciais)
            };

            // The returned object is the one built above, never the destination that was passed
            // in.
            return destination;
        }
    }
}
