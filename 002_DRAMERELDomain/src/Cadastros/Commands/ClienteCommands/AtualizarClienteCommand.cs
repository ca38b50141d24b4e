/*
 * Builds the command for a full client update. The constructor takes the person data as a
 * PessoaCommand, plus every credit, billing, work, spouse, parentage and fiscal value. It copies
 * each one into the matching protected-set property inherited from BaseClienteCommand. No value is
 * checked or changed on the way in, so any validation has to happen later, on the entity built
 * from the command. EmailSeguranca, Autorizados and ReferenciasComerciais are not parameters.
 * After construction they keep their defaults, unless a caller sets the two lists through their
 * public setters.
 */
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    public class AtualizarClienteCommand : BaseClienteCommand
    {
        /// <summary>
        /// The arguments are positional, and many neighbours share a type, such as the string runs
        /// of each address block and the decimal salaries. A swapped pair still compiles and lands
        /// in the wrong property, so callers must keep this exact order.
        /// </summary>
        public AtualizarClienteCommand(PessoaCommand pessoa, 
            decimal limiteCredito, 
            EFormaFechamento formaFechamento, 
            byte diaFechamento, 
            string observacao, 
            bool bloqueado, 
            DateTime dataCadastro, 
            bool bloquearAtraso, 
            bool venderPrecoCusto, 
            bool naoCobrarJuros, 
            Guid? indicacaoMarketingId, 
            Guid? clienteTipoId, 
            EEstadoCivil estadoCivil, 
            string avisoCobranca, 
            string avisoVenda, 
            string cobrancaLogradouro, 
            string cobrancaNumero, 
            string cobrancaComplemento, 
            string cobrancaBairro, 
            string cobrancaCidade, 
            string cobrancaUF, 
            string cobrancaCep, 
            string trabalho, 
            string trabalhoTelefone, 
            string trabalhoCargo, 
            DateTime? trabalhoDataAdmissao, 
            string trabalhoLogradouro, 
            string trabalhoNumero, 
            string trabalhoComplemento, 
            string trabalhoBairro, 
            string trabalhoCidade, 
            string trabalhoUF, 
            string trabalhoCep, 
            decimal trabalhoSalario, 
            string conjugeNome, 
            string conjugeCpf, 
            string conjugeRg, 
            DateTime? conjugeDataNascimento, 
            string conjugeTrabalho, 
            string conjugeTrabalhoTelefone, 
            string conjugeTrabalhoCargo, 
            DateTime? conjugeTrabalhoDataAdmissao, 
            string conjugeTrabalhoLogradouro, 
            string conjugeTrabalhoNumero,
            string conjugeTrabalhoComplemento, 
            string conjugeTrabalhoBairro, 
            string conjugeTrabalhoCidade, 
            string conjugeTrabalhoUF, 
            string conjugeTrabalhoCep, 
            decimal conjugeTrabalhoSalario, 
            string filiacaoPai, 
            string filiacaoMae, 
            string filiacaoTelefone, 
            string filiacaoLogradouro, 
            string filiacaoNumero, 
            string filiacaoComplemento, 
            string filiacaoBairro, 
            string filiacaoCidade, 
            string filiacaoUF, 
            string filiacaoCEP, 
            Guid? fiscalNaturezaId, 
            decimal descontoPadrao
        )
        {
            // The client Id is copied from the person, so client and person share one key. A null
            // pessoa throws a NullReferenceException here, before any other property is set.
            Id = pessoa.Id;
            Pessoa = pessoa;
            LimiteCredito = limiteCredito;
            FormaFechamento = formaFechamento;
            // DiaFechamento is a byte, so its type alone limits it to 0 through 255. Nothing here
            // narrows it further.
            DiaFechamento = diaFechamento;
            Observacao = observacao;
            Bloqueado = bloqueado;
            // DataCadastro is taken from the caller and not from the clock, so the value passed in
            // is the one the command carries.
            DataCadastro = dataCadastro;
            BloquearAtraso = bloquearAtraso;
            VenderPrecoCusto = venderPrecoCusto;
            NaoCobrarJuros = naoCobrarJuros;
            // Both ids are nullable, and a null passes through unchanged.
            IndicacaoMarketingId = indicacaoMarketingId;
            ClienteTipoId = clienteTipoId;
            EstadoCivil = estadoCivil;
            AvisoCobranca = avisoCobranca;
            AvisoVenda = avisoVenda;
            CobrancaLogradouro = cobrancaLogradouro;
            CobrancaNumero = cobrancaNumero;
            CobrancaComplemento = cobrancaComplemento;
            CobrancaBairro = cobrancaBairro;
            CobrancaCidade = cobrancaCidade;
            CobrancaUf = cobrancaUF;
            CobrancaCep = cobrancaCep;
            Trabalho = trabalho;
            TrabalhoTelefone = trabalhoTelefone;
            TrabalhoCargo = trabalhoCargo;
            // Unlike DataCadastro, the admission dates and the spouse birth date are nullable, so
            // an unknown date stays null.
            TrabalhoDataAdmissao = trabalhoDataAdmissao;
            // Salaries are plain decimals, so a missing salary arrives as 0 and not as null.
            TrabalhoSalario = trabalhoSalario;
            TrabalhoLogradouro = trabalhoLogradouro;
            TrabalhoNumero = trabalhoNumero;
            TrabalhoComplemento = trabalhoComplemento;
            TrabalhoBairro = trabalhoBairro;
            TrabalhoCidade = trabalhoCidade;
            TrabalhoUF = trabalhoUF;
            TrabalhoCep = trabalhoCep;
            ConjugeNome = conjugeNome;
            ConjugeCpf = conjugeCpf;
            ConjugeRg = conjugeRg;
            ConjugeDataNascimento = conjugeDataNascimento;
            ConjugeTrabalho = conjugeTrabalho;
            ConjugeTrabalhoTelefone = conjugeTrabalhoTelefone;
            ConjugeTrabalhoCargo = conjugeTrabalhoCargo;
            ConjugeTrabalhoDataAdmissao = conjugeTrabalhoDataAdmissao;
            ConjugeTrabalhoSalario = conjugeTrabalhoSalario;
            ConjugeTrabalhoLogradouro = conjugeTrabalhoLogradouro;
            ConjugeTrabalhoNumero = conjugeTrabalhoNumero;
            ConjugeTrabalhoComplemento = conjugeTrabalhoComplemento;
            ConjugeTrabalhoBairro = conjugeTrabalhoBairro;
            ConjugeTrabalhoCidade = conjugeTrabalhoCidade;
            ConjugeTrabalhoCep = conjugeTrabalhoCep;
            ConjugeTrabalhoUF = conjugeTrabalhoUF;
            FiliacaoPai = filiacaoPai;
            FiliacaoMae = filiacaoMae;
            FiliacaoTelefone = filiacaoTelefone;
            FiliacaoLogradouro = filiacaoLogradouro;
            FiliacaoNumero = filiacaoNumero;
            FiliacaoComplemento = filiacaoComplemento;
            FiliacaoBairro = filiacaoBairro;
            FiliacaoCidade = filiacaoCidade;
            FiliacaoUF = filiacaoUF;
            FiliacaoCep = filiacaoCEP;
            FiscalNaturezaId = fiscalNaturezaId;
            DescontoPadrao = descontoPadrao;                        
        }
    }
}
