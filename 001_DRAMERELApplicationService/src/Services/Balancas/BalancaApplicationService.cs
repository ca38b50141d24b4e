/*
 * Builds the export files for Filizola and Toledo scales from a company's scale products. Arquivos
 * loads the company, the products with a positive scale code, and the nutritional and extra-info
 * records returned by a "%" search. It then always emits the Filizola pair (CADTXT.TXT,
 * SETORTXT.TXT) and the Toledo CADASTRO.TXT. Last come three Toledo MGV files (ITENSMGV, INFNUTRI,
 * TXINFO) in the MGV7 or the MGV6 layout, chosen by a company flag. Every generator writes
 * fixed-width lines into a StringBuilder: numbers are zero-padded, and text goes through
 * LimpaTexto and is then padded with spaces. ProdutosBalanca only maps the repository's product
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AutoMapper;
using Include.Core.Enums;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Interfaces.Balancas;
using DRAMEREL.ApplicationService.ViewModels.Balanca;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;

namespace DRAMEREL.ApplicationService.Services.Balancas
{
    public class BalancaApplicationService : IBalancaApplicationService
    {
        private IEmpresaRepository _empresaRepository;
        private IProdutoRepository _produtoRepository;
        private IProdutoInformacaoNutricionalRepository _infoNutricionalRepository;
        private IProdutoInformacaoExtraRepository _infoExtraRepository;
        private IMapper _mapper;

        public BalancaApplicationService(IMapper mapper, IEmpresaRepository empresaRepository, IProdutoRepository produtoRepository, IProdutoInformacaoExtraRepository informacaoExtraRepository, IProdutoInformacaoNutricionalRepository nutricionalRepository)
        {
            _empresaRepository = empresaRepository;
            _produtoRepository = produtoRepository;
            _mapper = mapper;
            _infoNutricionalRepository = nutricionalRepository;
            _infoExtraRepository = informacaoExtraRepository;
        }

        /// <summary>
        /// Builds the single-file Toledo product list (CADASTRO.TXT), one fixed-width line per
        /// product. Flag "010" marks Valor integration and "011" marks anything else.
        /// </summary>
        private ArquivoBalancaViewModel ArquivoToledo(List<ProdutoBalancaCommand> produtos)
        {
            // Each product becomes one line ended by AppendLine, so the file has exactly one line
            // per product and is empty when the list is empty.
            StringBuilder conteudo = new StringBuilder();

            foreach (var p in produtos)
            {
                conteudo.Append(p.Integracao == EProdutoBalancaIntegracao.Valor ? "010" : "011");
                conteudo.Append(p.CodigoProdutoBalanca.ToString("000000"));
                // Price in cents: ToString("n2") gives two decimals with culture-dependent group
                // and decimal marks, and both marks are stripped. For example, 12.9 becomes
                // "12.90", then "1290", then "001290". A price of 10000.00 or more yields seven
                // digits, because the "000000" format pads but never truncates, and the rest of
                // the line shifts.
                conteudo.Append(int.Parse(p.PrecoVenda.ToString("n2").Replace(",", "").Replace(".", "")).ToString("000000"));
                conteudo.Append(p.DiasVencimento.ToString("000"));
                // The cleaned product name fills a 50-character field aligned left with spaces.
                conteudo.Append(Strings.FormataTexto(Strings.LimpaTexto(p.NomeProduto), 50, EAlinhamentoTexto.Esquerda, " "));
                conteudo.AppendLine("000000000000000");
            }

            return new ArquivoBalancaViewModel()
            {
                NomeArquivo = "CADASTRO.TXT",
                Conteudo = conteudo.ToString()
            };
        }

        /// <summary>
        /// Returns ITENSMGV, INFNUTRI and TXINFO in that order, reusing one StringBuilder that is
        /// cleared between files. Names longer than 50 characters are split: the first 50 go in the
        /// main description, and the remainder goes in the second description after "|01|". For
        /// example, a 65-character name gives a 15-character nome2.
        /// </summary>
        private List<ArquivoBalancaViewModel> ArquivoToledoMgv6(List<ProdutoBalancaCommand> produtos, List<ProdutoInformacaoNutricional> infosNutri, List<ProdutoInformacaoExtra> infosExtra)
        {
            List<ArquivoBalancaViewModel> lista = new List<ArquivoBalancaViewModel>();

            StringBuilder itens = new StringBuilder();

            string nome1, nome2;

            foreach (var p in produtos)
            {
                nome1 = Strings.LimpaTexto(p.NomeProduto);
                nome2 = "";

                if (nome1.Length > 50)
                {
                    nome2 = nome1.Substring(50);
                    nome1 = nome1.Substring(0, 50);
                }

                itens.Append("01");
                // One-digit integration flag, "1" for Valor and "0" otherwise, unlike the
                // three-character flag of CADASTRO.TXT.
                itens.Append(p.Integracao == EProdutoBalancaIntegracao.Valor ? "1" : "0");
                itens.Append(p.CodigoProdutoBalanca.ToString("000000"));
                itens.Append(int.Parse(p.PrecoVenda.ToString("n2").Replace(",", "").Replace(".", "")).ToString("000000"));
                itens.Append(p.DiasVencimento.ToString("000"));
                itens.Append(Strings.FormataTexto(nome1, 50, EAlinhamentoTexto.Esquerda, " "));
                // The extra and nutritional codes tie this item to the TXINFO and INFNUTRI records
                // that carry the same code.
                itens.Append(p.CodigoExtra.ToString("000000"));
                itens.Append("0000");
                itens.Append(p.CodigoNutricional.ToString("000000"));
                // Validity flag follows DiasVencimento: "0" when there are no validity days, "1"
                // otherwise.
                itens.Append(p.DiasVencimento == 0 ? "0" : "1");
                itens.Append("1");
                // From here to "|01|", the fields are constant zero-filled or fixed values that
                // keep the record at its fixed width.
                itens.Append("0000");
                itens.Append("000000000000");
                itens.Append("00000000000");
                itens.Append("1");
                itens.Append("0000");
                itens.Append("0000");
                itens.Append("0000");
                itens.Append("0000");
                itens.Append("0000");
                itens.Append("0000");
                itens.Append("000000000000");
                itens.Append("000000");
                itens.Append("|01|");
                // The name overflow fills a 70-character field, which stays blank for names of 50
                // characters or fewer.
                itens.Append(Strings.FormataTexto(nome2, 70, EAlinhamentoTexto.Esquerda, " "));
                itens.Append("0000");
                itens.Append("0000");
                itens.AppendLine("00000000000000000||0||");
            }

            lista.Add(new ArquivoBalancaViewModel()
            {
                NomeArquivo = "ITENSMGV.txt",
                Conteudo = itens.ToString()
            });

            // Cleared so INFNUTRI starts empty instead of repeating the item lines.
            itens.Clear();

            // All nutritional records from the search are written, not just those referenced by an
            // exported product.
            foreach (var p in infosNutri)
            {
                itens.Append("N");
                itens.Append(p.CodigoNutricional.ToString("000000"));
                itens.Append("0");
                // These values are strings: each passes through FormataCodigoMgv6 to a fixed
                // width, with the width given by the second argument.
                itens.Append(FormataCodigoMgv6(p.Quantidade, 3));
                // UnidadePorcao is appended as stored, without padding, so its length must already
                // match its field or every later column shifts; the same holds for
                // ParteDecimalMedCaseira.
                itens.Append(p.UnidadePorcao);
                itens.Append(FormataCodigoMgv6(p.ParteInteiraMedCaseira, 2));
                itens.Append(p.ParteDecimalMedCaseira);
                itens.Append(FormataCodigoMgv6(p.MedCaseiraUtilizada, 2));
                itens.Append(FormataCodigoMgv6(p.ValorEnergetico, 4));
                itens.Append(FormataCodigoMgv6(p.Carboidratos, 4));
                itens.Append(FormataCodigoMgv6(p.Proteinas, 3));
                itens.Append(FormataCodigoMgv6(p.GordurasTotais, 3));
                itens.Append(FormataCodigoMgv6(p.GordurasSaturadas, 3));
                itens.Append(FormataCodigoMgv6(p.GordurasTrans, 3));
                itens.Append(FormataCodigoMgv6(p.FibraAlimentar, 3));
                itens.AppendLine(FormataCodigoMgv6(p.Sodio, 5));
            }

            lista.Add(new ArquivoBalancaViewModel()
            {
                NomeArquivo = "INFNUTRI.txt",
                Conteudo = itens.ToString()
            });

            // Cleared again so TXINFO holds only the extra-info lines.
            itens.Clear();

            // Each record holds the code, a 100-character observation, five 56-character text
            // lines and then ten blank 56-character fields.
            foreach (var p in infosExtra)
            {
                itens.Append(p.CodigoExtra.ToString("000000"));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Observacao), 100, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Linha1), 56, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Linha2), 56, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Linha3), 56, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Linha4), 56, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Linha5), 56, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.AppendLine(Strings.Space(56));
            }

            lista.Add(new ArquivoBalancaViewModel()
            {
                NomeArquivo = "TXINFO.txt",
                Conteudo = itens.ToString()
            });

            return lista;
        }

        /// <summary>
        /// Builds the same three files as the MGV6 generator with the same item fields up to the
        /// second description. The item tail then differs: four six-digit zero fields, "0||0||",
        /// and zero fields ending with the semaphore code. INFNUTRI gains a second block, and
        /// TXINFO carries fifteen blank fields instead of ten.
        /// </summary>
        private List<ArquivoBalancaViewModel> ArquivoToledoMgv7(List<ProdutoBalancaCommand> produtos, List<ProdutoInformacaoNutricional> infosNutri, List<ProdutoInformacaoExtra> infosExtra)
        {
            List<ArquivoBalancaViewModel> lista = new List<ArquivoBalancaViewModel>();

            StringBuilder itens = new StringBuilder();

            string nome1, nome2;

            foreach (var p in produtos)
            {
                nome1 = Strings.LimpaTexto(p.NomeProduto);
                nome2 = "";

                if (nome1.Length > 50)
                {
                    nome2 = nome1.Substring(50);
                    nome1 = nome1.Substring(0, 50);
                }

                // Item layout up to the second description matches the MGV6 generator field for
                // field; changes here should be mirrored there when they concern the shared part.
                itens.Append("01");
                itens.Append(p.Integracao == EProdutoBalancaIntegracao.Valor ? "1" : "0");
                itens.Append(p.CodigoProdutoBalanca.ToString("000000"));
                itens.Append(int.Parse(p.PrecoVenda.ToString("n2").Replace(",", "").Replace(".", "")).ToString("000000"));
                itens.Append(p.DiasVencimento.ToString("000"));
                itens.Append(Strings.FormataTexto(nome1, 50, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(p.CodigoExtra.ToString("000000"));
                itens.Append("0000");
                itens.Append(p.CodigoNutricional.ToString("000000"));
                itens.Append(p.DiasVencimento == 0 ? "0" : "1");
                itens.Append("1");
                itens.Append("0000");
                itens.Append("000000000000");
                itens.Append("00000000000");
                itens.Append("1");
                itens.Append("0000");
                itens.Append("0000");
                itens.Append("0000");
                itens.Append("0000");
                itens.Append("0000");
                itens.Append("0000");
                itens.Append("000000000000");
                itens.Append("000000");
                itens.Append("|01|");
                itens.Append(Strings.FormataTexto(nome2, 70, EAlinhamentoTexto.Esquerda, " "));
                itens.Append("000000");
                itens.Append("000000");
                itens.Append("000000");
                itens.Append("000000");
                itens.Append("0");
                itens.Append("||");
                itens.Append("0");
                itens.Append("||");
                itens.Append("000000000000");
                itens.Append("0000");
                itens.AppendLine("000000"); // codigo semaforo
            }

            lista.Add(new ArquivoBalancaViewModel()
            {
                NomeArquivo = "ITENSMGV.txt",
                Conteudo = itens.ToString()
            });

            itens.Clear();

            // Each line first repeats the MGV6 nutritional fields, then four zero flags and "|". A
            // second block follows, starting with "1", which adds sugars, lactose, galactose and
            // extended sugar values.
            foreach (var p in infosNutri)
            {
                itens.Append("N");
                itens.Append(p.CodigoNutricional.ToString("000000"));
                itens.Append("0");
                itens.Append(FormataCodigoMgv6(p.Quantidade, 3));
                itens.Append(p.UnidadePorcao);
                itens.Append(FormataCodigoMgv6(p.ParteInteiraMedCaseira, 2));
                itens.Append(p.ParteDecimalMedCaseira);
                itens.Append(FormataCodigoMgv6(p.MedCaseiraUtilizada, 2));
                itens.Append(FormataCodigoMgv6(p.ValorEnergetico, 4));
                itens.Append(FormataCodigoMgv6(p.Carboidratos, 4));
                itens.Append(FormataCodigoMgv6(p.Proteinas, 3));
                itens.Append(FormataCodigoMgv6(p.GordurasTotais, 3));
                itens.Append(FormataCodigoMgv6(p.GordurasSaturadas, 3));
                itens.Append(FormataCodigoMgv6(p.GordurasTrans, 3));
                itens.Append(FormataCodigoMgv6(p.FibraAlimentar, 3));
                itens.Append(FormataCodigoMgv6(p.Sodio, 5));
                itens.Append("0"); //INFORMAÇÕES ADICIONAIS PARCIALMENTE PREENCHIDAS
                itens.Append("0");
                itens.Append("0");
                itens.Append("0");
                itens.Append("|");
                //MLS
                itens.Append("1");
                // Quantidade is written twice in this block, each time as three digits.
                itens.Append(FormataCodigoMgv6(p.Quantidade, 3));
                itens.Append(FormataCodigoMgv6(p.Quantidade, 3));
                itens.Append("0");
                itens.Append(FormataCodigoMgv6(p.ParteInteiraMedCaseira, 2));
                itens.Append(p.ParteDecimalMedCaseira);
                itens.Append(FormataCodigoMgv6(p.MedCaseiraUtilizada, 2));
                itens.Append(FormataCodigoMgv6(p.ValorEnergetico, 4));
                itens.Append(FormataCodigoMgv6(p.Carboidratos, 4));
                itens.Append(FormataCodigoMgv6(p.AcucaresTotais, 3));
                itens.Append(FormataCodigoMgv6(p.AcucaresAdicionados, 3));
                itens.Append(FormataCodigoMgv6(p.Proteinas, 3));
                itens.Append(FormataCodigoMgv6(p.GordurasTotais, 3));
                itens.Append(FormataCodigoMgv6(p.GordurasSaturadas, 3));
                itens.Append(FormataCodigoMgv6(p.GordurasTrans, 3));
                itens.Append(FormataCodigoMgv6(p.FibraAlimentar, 3));
                itens.Append(FormataCodigoMgv6(p.Sodio, 5));
                itens.Append("0");//ADITIVO ALIMENTAR
                itens.Append("0");//TEMPERATURA REFRIGERAÇÃO
                itens.Append("0"); //TEMPERATURA CONGELAÇÃO
                itens.Append(FormataCodigoMgv6(p.Lactose, 5));
                itens.Append(FormataCodigoMgv6(p.Galactose, 5)); 
                // "1" when lactose and galactose are to be printed, "0" otherwise.
                itens.Append(p.ImprimeLactoseGalactose ? "1" : "0");
                itens.Append(FormataCodigoMgv6(p.AcucaresAdicionadosEstendido, 5));
                itens.Append(FormataCodigoMgv6(p.AcucaresTotaisEstendido, 5));
                itens.Append("00000");//COLESTEROL
                itens.Append("00000");//CALCIO
                itens.Append("0");//NOVA INFORMAÇÃO NUTRICIONAL
                itens.Append("000");//PORCAO EM BRANCO
                itens.Append("000");//PORCAO EM RISCA
                itens.AppendLine("000"); //PORCAO PAISAGEM
            }

            lista.Add(new ArquivoBalancaViewModel()
            {
                NomeArquivo = "INFNUTRI.txt",
                Conteudo = itens.ToString()
            });

            itens.Clear();

            foreach (var p in infosExtra)
            {
                itens.Append(p.CodigoExtra.ToString("000000"));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Observacao), 100, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Linha1), 56, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Linha2), 56, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Linha3), 56, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Linha4), 56, EAlinhamentoTexto.Esquerda, " "));
                itens.Append(Strings.FormataTexto(Strings.LimpaTexto(p.Linha5), 56, EAlinhamentoTexto.Esquerda, " "));
                // Fifteen blank 56-character fields follow the five text lines here, five more
                // than in the MGV6 layout.
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.Append(Strings.Space(56));
                itens.AppendLine(Strings.Space(56));
            }

            lista.Add(new ArquivoBalancaViewModel()
            {
                NomeArquivo = "TXINFO.txt",
                Conteudo = itens.ToString()
            });

            return lista;
        }

        /// <summary>
        /// Passes the value through Strings.RetornaNumeros, then asks FormataTexto for a
        /// right-aligned field of tamanho characters filled with "0". Both MGV layouts use it.
        /// </summary>
        private string FormataCodigoMgv6(string codigo, int tamanho)
        {
            codigo = Strings.RetornaNumeros(codigo);
            return Strings.FormataTexto(codigo, tamanho, EAlinhamentoTexto.Direita, "0");
        }

        /// <summary>
        /// Writes two parallel files with one line per product. CADTXT holds the code, a P/U type,
        /// a 22-character name, a seven-digit price in cents and three validity digits. SETORTXT
        /// places every product in the single sector "GERAL" with a running position.
        /// </summary>
        private List<ArquivoBalancaViewModel> ArquivoFilizola(List<ProdutoBalancaCommand> produtos)
        {
            StringBuilder cadastro = new StringBuilder();
            StringBuilder setorial = new StringBuilder();
            string nomeSetor = "GERAL";
            // Sector position starts at 1 and rises by one per product, so the third product gets
            // "0003".
            int sequenciaSetor = 1;

            foreach (var p in produtos)
            {
                cadastro.Append(p.CodigoProdutoBalanca.ToString("000000"));
                // Only Peso products are marked "P" (sold by weight). Every other integration
                // type is written as "U".
                cadastro.Append(p.Integracao == EProdutoBalancaIntegracao.Peso ? "P" : "U");
                cadastro.Append(Strings.FormataTexto(Strings.LimpaTexto(p.NomeProduto), 22, EAlinhamentoTexto.Esquerda, " "));
                // Same cents conversion as the Toledo files, but padded to seven digits, so prices
                // up to 99999.99 keep the width.
                cadastro.Append(int.Parse(p.PrecoVenda.ToString("n2").Replace(",", "").Replace(".", "")).ToString("0000000"));
                cadastro.AppendLine(p.DiasVencimento.ToString("000"));

                setorial.Append(Strings.FormataTexto(nomeSetor, 12, EAlinhamentoTexto.Esquerda, " "));
                setorial.Append(p.CodigoProdutoBalanca.ToString("000000"));
                setorial.Append(sequenciaSetor.ToString("0000"));
                setorial.AppendLine("000");

                sequenciaSetor++;
            }

            return new List<ArquivoBalancaViewModel>() {
                new ArquivoBalancaViewModel()
                {
                    NomeArquivo = "CADTXT.TXT",
                    Conteudo = cadastro.ToString()
                },
                new ArquivoBalancaViewModel()
                {
                    NomeArquivo = "SETORTXT.TXT",
                    Conteudo = setorial.ToString()
                }
            };
        }

        public List<BalancaItemViewModel> ProdutosBalanca(byte empresaId)
        {
            // Unlike Arquivos, this keeps products whose scale code is zero or negative.
            return _mapper.Map<List<BalancaItemViewModel>>(_produtoRepository.ProdutosBalanca(empresaId));
        }

        public List<ArquivoBalancaViewModel> Arquivos(byte empresaId)
        {
            // The company must exist, because its MGV7 flag is read below.
            Empresa empresa = _empresaRepository.RecuperarPorId(empresaId);

            // Products with a scale code of zero or less are left out of every file.
            var produtos = _produtoRepository.ProdutosBalanca(empresaId).Where(x => x.CodigoProdutoBalanca > 0).ToList();
            // The same nutritional and extra-info lists feed whichever MGV layout is chosen; the
            // Filizola and CADASTRO files do not use them.
            var infosNutri = _infoNutricionalRepository.Procurar("%");
            var infosExtra = _infoExtraRepository.Procurar("%");

            List<ArquivoBalancaViewModel> lista = new List<ArquivoBalancaViewModel>();

            // Output order is fixed: the two Filizola files, then CADASTRO.TXT, then the three MGV
            // files, six files in all.
            lista.AddRange(ArquivoFilizola(produtos));

            lista.Add(ArquivoToledo(produtos));

            // Only one Toledo MGV layout is produced; the company flag picks MGV7 over MGV6.
            if (empresa.ArquivoBalancaMgv7)
            {
                lista.AddRange(ArquivoToledoMgv7(produtos, infosNutri, infosExtra));
            }
            else
            {
                lista.AddRange(ArquivoToledoMgv6(produtos, infosNutri, infosExtra));
            }

            return lista;
        }
    }
}
