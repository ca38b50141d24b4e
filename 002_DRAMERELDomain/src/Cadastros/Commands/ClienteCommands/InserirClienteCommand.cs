/*
 * Carries every field needed to create a client: the Pessoa data as a nested PessoaCommand, plus
 * credit, billing address, work, spouse, parents and fiscal details. The constructor only copies
 * arguments into the inherited properties. It does no validation; ClienteCommandHandler validates
 * the Pessoa and Cliente entities it builds from these values.
 */
using System;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using FluentValidation;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    public class InserirClienteCommand : BaseClienteCommand
    {
        /// <summary>
        /// Parameter order differs from the Cliente constructor the handler calls; for example
        /// bloqueado comes after observacao here, and trabalhoTelefone comes before trabalhoCargo.
        /// Callers must follow this signature's order, not the entity's.
        /// </summary>
        public InserirClienteCommand(PessoaCommand pessoa, decimal limiteCredito, EFormaFechamento formaFechamento, byte diaFechamento, string observacao, bool bloqueado,
            DateTime dataCadastro, bool bloquearAtraso, bool venderPrecoCusto, bool naoCobrarJuros, Guid? indicacaoMarketingId, Guid? clienteTipoId,
            EEstadoCivil estadoCivil, string avisoCobranca, string avisoVenda, string cobrancaLogradouro, string cobrancaNumero, string cobrancaComplemento,
            string cobrancaBairro, string cobrancaCidade, string cobrancaUF, string cobrancaCep, string trabalho, string trabalhoTelefone, string trabalhoCargo, DateTime? trabalhoDataAdmissao,
            string trabalhoLogradouro, string trabalhoNumero, string trabalhoComplemento, string trabalhoBairro, string trabalhoCidade, string trabalhoUF, string trabalhoCep, decimal trabalhoSalario,
            string conjugeNome, string conjugeCpf, string conjugeRg, DateTime? conjugeDataNascimento, string conjugeTrabalho, string conjugeTrabalhoTelefone, string conjugeTrabalhoCargo, DateTime? conjugeTrabalhoDataAdmissao,
            string conjugeTrabalhoLogradouro, string conjugeTrabalhoNumero, string conjugeTrabalhoComplemento, string conjugeTrabalhoBairro, string conjugeTrabalhoCidade, string conjugeTrabalhoUF, string conjugeTrabalhoCep, decimal conjugeTrabalhoSalario,
            string filiacaoPai, string filiacaoMae, string filiacaoTelefone, string filiacaoLogradouro, string filiacaoNumero, string filiacaoComplemento, string filiacaoBairro, string filiacaoCidade, string filiacaoUF, string filiacaoCEP, 
            Guid? fiscalNaturezaId, decimal descontoPadrao)
        {
            // The command's Id is taken from the Pessoa's Id. The handler uses it as the new
            // Cliente's id, so a client normally shares its id with its Pessoa. This does not hold
            // when a stored Pessoa with the same CPF/CNPJ is reused, because the handler then
            // switches only the PessoaId.
            Id = pessoa.Id;
            // The nested PessoaCommand is kept whole; the handler reads every Pessoa field,
            // including CpfCnpj for the reuse lookup, from it.
            Pessoa = pessoa;
            LimiteCredito = limiteCredito;
            FormaFechamento = formaFechamento;
            DiaFechamento = diaFechamento;
            Observacao = observacao;
            Bloqueado = bloqueado;
            DataCadastro = dataCadastro;
            BloquearAtraso = bloquearAtraso;
            VenderPrecoCusto = venderPrecoCusto;
            NaoCobrarJuros = naoCobrarJuros;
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
            TrabalhoDataAdmissao = trabalhoDataAdmissao;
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
            // DescontoPadrao is passed through unchanged; no range is enforced here.
            DescontoPadrao = descontoPadrao;
        }
    }
}
