/*
 * Builds the text of the two SPED files, one for PIS/COFINS and one for ICMS/IPI, from companies
 * added through AdicionarEmpresa and the product, unit, freight, account, LMC, pump, card and
 * inventory lists. GerarArquivoPisCofins walks every company, while GerarArquivoFiscal uses only
 * the one with the lowest Id. Both turn each company's notes into block C lines and mark the
 * products that moved. They then emit 0190 and 0200 only for used units and moved products, and
 * hand each block to SpedCreator in a fixed order. The running totals are instance properties that
 * both methods add to. At least one company must be added before either method is called, since
 * both index Empresas[0].
 */
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedArquivo
    {
        public List<SpedUnidade> Unidades { get; set; } = [];
        public List<SpedProduto> Produtos { get; set; } = [];
        public List<SpedTelefoneEnergia> ContasTelefone { get; set; } = [];
        public List<SpedContaContabil> ContasContabil { get; set; } = [];
        public List<SpedValoresCartao> ValoresCartao { get; set; } = [];
        public List<SpedFrete> Fretes { get; set; } = [];
        public List<SpedLmc> Lmc { get; set; } = [];
        public List<SpedLmcBomba> Bombas { get; set; } = [];
        private List<SpedEmpresa> _empresas = [];

        /// <summary>
        /// Resets six of the lists to empty again; ContasContabil and ValoresCartao keep only their
        /// initializers.
        /// </summary>
        public SpedArquivo()
        {
            Bombas = [];
            Lmc = [];
            Produtos = [];
            Unidades = [];
            ContasTelefone = [];
            Fretes = [];
        }

        /// <summary>
        /// Builds a new list sorted by Id on every read, so Empresas[0] is the company with the
        /// lowest Id. The list is a copy, but the SpedEmpresa objects in it are shared, so changes
        /// made through it persist.
        /// </summary>
        public IReadOnlyList<SpedEmpresa> Empresas => _empresas.OrderBy(x => x.Id).ToList().AsReadOnly();

        public void AdicionarEmpresa(SpedEmpresa empresa)
        {
            _empresas.Add(empresa);
        }

        public SpedInventario Inventario { get; set; }

        /// <summary>
        /// True as soon as any company has at least one fiscal note; false when there are no
        /// companies.
        /// </summary>
        private bool TemMovimentoBlocoC
        {
            get
            {
                foreach (var e in Empresas)
                {
                    if (e.NotasFiscais.Count > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same scan as TemMovimentoBlocoC, but over each company's energy accounts.
        /// </summary>
        private bool TemContasEnergia
        {
            get
            {
                foreach (var e in Empresas)
                {
                    if (e.ContasEnergia.Count > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The totals below start at zero only when the instance is built; the generator methods
        /// add to them on each call and never reset them.
        /// </summary>
        public decimal TotalEntradas { get; set; }
        public decimal TotalSaidas { get; set; }
        public decimal TotalICMS_Entrada { get; set; }
        public decimal TotalICMS_Saida { get; set; }
        public decimal DevolucaoST { get; set; }
        public decimal RessarcimentoST { get; set; }
        public decimal SaldoIcmsCredito { get; set; }
        public decimal SaldoIcmsCreditoAnterior { get; set; }
        public decimal IcmsRecolher { get; set; }
        /// <summary>
        /// When false, C170 lines of model 65 notes are left out. In the fiscal file, C170 lines of
        /// notes not issued by third parties are left out as well.
        /// </summary>
        public bool GeraRegistroC170EmissaoPropria { get; set; }
        /// <summary>
        /// When true, inventory items with zero or negative stock also get an H010 line and are
        /// marked as moved.
        /// </summary>
        public bool InventarioIncluiZerados { get; set; }
        /// <summary>
        /// Chooses how model 59 notes are written: through SpedSatContimatic, or grouped into
        /// SpedEquipamentoSat objects.
        /// </summary>
        public bool ArquivoContmatic { get; set; }

        /// <summary>
        /// Splits a generated register line on '|' and reads the product Guid from the field at
        /// coluna. Because lines start with '|', "|C170|a|b|" splits to "", "C170", "a", "b", "",
        /// so coluna 3 is "b". Text without a '|' yields a single field at index 0. A field that is
        /// not Guid text makes the Guid constructor throw FormatException.
        /// </summary>
        private void MarcaProdutoMovimentou(SpedEmpresa empresa, string linha, int coluna)
        {
            var campos = linha.Split('|');
            MarcaProdutoMovimentou(empresa, new Guid(campos[coluna]));
        }

        /// <summary>
        /// Flags every product in the company's list whose Id matches; an Id with no match changes
        /// nothing.
        /// </summary>
        private void MarcaProdutoMovimentou(SpedEmpresa empresa, Guid produtoId)
        {
            empresa.Produtos.Where(x => x.Id == produtoId)
                .ToList()
                .ForEach(x => { x.Movimentou = true; });
        }

        /// <summary>
        /// Produces the PIS/COFINS file for all companies. Block 0 gets the shared 0015/0100/0110
        /// header from the first company, then each company's 0140, 0150, 0190, 0200 and 0400 in
        /// turn. Each note's items also feed a SpedPisCofinsApuracao, whose registers become block
        /// M.
        /// </summary>
        public string GerarArquivoPisCofins()
        {
            SpedPisCofinsApuracao apuracao = new SpedPisCofinsApuracao();

            // BLOCO 0
            List<string> bloco0 = new List<string>();
            foreach (var e in Empresas)
            {
                // Set on the shared company objects and left set after the method returns.
                e.PisCofins = true;
            }

            // Substitute taxpayers are taken from the first company only.
            if (Empresas[0].ContribuiteSubstituto != null)
            {
                Empresas[0].ContribuiteSubstituto.ForEach(
                    x => { bloco0.Add(x.Registro0015()); });
            }

            bloco0.Add(Empresas[0].Registro0100);
            bloco0.Add(Empresas[0].Registro0110);

            string codigoIBGE = "";

            List<string> blocoA = [];
            List<string> blocoC = [];
            List<string> blocoD = [];
            List<string> blocoF = [];
            List<string> blocoI = [];
            List<string> blocoM = [];

            foreach (var empresa in Empresas)
            {
                // Each company gets its own copy of the shared product and unit lists. The
                // Movimentou and Usada flags are set on the shared item objects, though, so they
                // are cleared before each company is processed.
                empresa.Produtos = Produtos.ToList();
                empresa.Unidades = Unidades.ToList();
                empresa.Produtos.ForEach(x => { x.Movimentou = false; });
                empresa.Unidades.ForEach(x => { x.Usada = false; });

                bloco0.Add(empresa.Registro0140);

                // The IBGE code goes through the helpers into a 7-wide, left-aligned, space-padded
                // field and is then trimmed, so no padding reaches the 0150 line.
                empresa.Pessoas.ForEach((CF) =>
                {
                    codigoIBGE = Include.Core.Helper.Strings.FormataTexto(Include.Core.Helper.Strings.RetornaNumeros(CF.CodigoIbge), 7, Include.Core.Enums.EAlinhamentoTexto.Esquerda, " ").Trim();
                    bloco0.Add($"|0150|{CF.PessoaId}|{CF.Nome}|{CF.CodigoPais}|{CF.Cnpj}|{CF.Cpf}|{CF.IE}|{codigoIBGE}||{CF.Endereco}|{CF.Numero}||{CF.Bairro}|");
                });

                var notasFiscaisNFC = new List<SpedNotaFiscal>();
                // The C010 header goes in before this company's notes, so the company's C lines
                // stay grouped under it.
                blocoC.Add(empresa.RegistroC010);
                foreach (var nf in empresa.NotasFiscais)
                {
                    // Model 59 notes are set aside and handled after the other notes.
                    if (nf.Modelo != "59")
                    {
                        nf.SimplesNacional = empresa.SimplesNacional;

                        nf.CorrigeValores(); // corrige valores de cabeçalho caso os itens estejam errados. Erro já detectado

                        // C100 is written even for cancelled notes; the item, total and ST lines
                        // below are written only for notes that are not cancelled.
                        blocoC.Add(nf.RegistroC100());
                        if (nf.Situacao != EFiscalSituacaoDocumento.Cancelado)
                        {
                            foreach (var item in nf.Produtos)
                            {
                                // Items whose CFOP ends in 929 still reach C170, but they add
                                // nothing to the PIS/COFINS calculation.
                                if (!item.Cfop.EndsWith("929"))
                                {
                                    apuracao.ValoresCst.Add(new SpedPisCofinsCst
                                    {
                                        Modelo = nf.Modelo,
                                        CstPisCofins = item.CstPisCofins,
                                        PisCofinsNatureza = item.NaturezaReceitaPisCofins,
                                        BaseCalculoBruto = Math.Round(item.Quantidade * item.Preco - item.Desconto + item.Outros, 2),
                                        AliquotaPis = item.AliquotaPis,
                                        AliquotaCofins = item.AliquotaCofins,
                                        TotalPis = item.ValorPis,
                                        TotalCofins = item.ValorCofins,
                                        TotalDesconto = item.Desconto,
                                        ContaContabil = item.ContaAnalitica
                                    });
                                }
                            }
                            // These totals accumulate across all companies and all notes.
                            if (nf.Operacao == EFiscalTipoOperacao.Entrada)
                            {
                                TotalEntradas += nf.TotalNota;
                                TotalICMS_Entrada += nf.ValorIcms;
                            }
                            else
                            {
                                TotalSaidas += nf.TotalNota;
                                TotalICMS_Saida += nf.ValorIcms;
                            }

                            foreach (var item in nf.RegistrosC170())
                            {
                                // A C170 line is kept only if the note is not model 65 or the flag
                                // is on, and the company's profile is not "C". Each kept line
                                // marks its product, read from field 3, as moved.
                                if ((nf.Modelo != "65") || (GeraRegistroC170EmissaoPropria))
                                {
                                    if (empresa.PerfilApuracao != "C")
                                    {
                                        MarcaProdutoMovimentou(empresa, item, 3);
                                        blocoC.Add(item);
                                    }
                                }
                            }
                            if (nf.Modelo == "65")
                            {
                                // C175 lines for model 65 depend only on the profile, not on
                                // GeraRegistroC170EmissaoPropria.
                                foreach (string linha in nf.RegistrosC175())
                                {
                                    if (empresa.PerfilApuracao != "C")
                                    {
                                        blocoC.Add(linha);
                                    }
                                }
                            }
                            nf.RegistroC190().ForEach(x => { blocoC.Add(x); });
                            DevolucaoST += nf.DevolucaoSt;
                            RessarcimentoST += nf.RessarcimentoSt;
                        }
                    }
                    else
                    {
                        notasFiscaisNFC.Add(nf);
                    }
                }

                var equipamentosSat = new List<SpedEquipamentoSat>();

                List<string> blocoF2 = [];

                // Notes sent to SpedSatContimatic add nothing to TotalSaidas or to the PIS/COFINS
                // calculation here.
                if (ArquivoContmatic)
                {
                    if (notasFiscaisNFC.Count > 0)
                    {
                        SpedSatContimatic satContimatic = new SpedSatContimatic(notasFiscaisNFC);
                        blocoC.AddRange(satContimatic.Registros(empresa.Produtos));
                    }
                }
                else if (notasFiscaisNFC.Count > 0)
                {
                    foreach (var n in notasFiscaisNFC)
                    {
                        n.CorrigeValores(); // corrige valores de cabeçalho caso os itens estejam errados. Erro já detectado

                        TotalSaidas += n.TotalNota;
                        // Notes are grouped by the 9 characters at index 22 of the access key and
                        // by the calendar day of emission. The same value on two different days
                        // gives two equipment entries. A key shorter than 31 characters makes
                        // Substring throw.
                        var equipamento = equipamentosSat.Where(x => x.NumeroSerie == n.ChaveAcesso.Substring(22, 9) && x.DataEmissao.ToString("ddMMyyyy") == n.DataEmissao.ToString("ddMMyyyy")).FirstOrDefault();
                        if (equipamento == null)
                        {
                            equipamento = new SpedEquipamentoSat(n.ChaveAcesso.Substring(22, 9), n.DataEmissao);
                            equipamentosSat.Add(equipamento);
                        }

                        // Every note number is recorded, including cancelled and denied ones; only
                        // their items are left out below.
                        equipamento.AtribuiNumero(n.NumeroNota);

                        if (n.Situacao != EFiscalSituacaoDocumento.Cancelado && n.Situacao != EFiscalSituacaoDocumento.Denegado)
                        {
                            equipamento.Produtos.AddRange(n.Produtos); // Apenas se a nota não foi cancelada para que não tenha itens replicados
                        }
                    }
                }

                // Each equipment gets one C860, followed by a C870 per item. Each C870 marks its
                // product from field 2 and adds a model 59 entry to the PIS/COFINS calculation.
                foreach (var equipamento in equipamentosSat)
                {
                    blocoC.Add(equipamento.RegistroC860());

                    foreach (var item in equipamento.ItensSat())
                    {
                        var registroC870 = item.RegistroC870();
                        MarcaProdutoMovimentou(empresa, registroC870, 2);
                        blocoC.Add(registroC870);

                        apuracao.ValoresCst.Add(new SpedPisCofinsCst
                        {
                            Modelo = "59",
                            CstPisCofins = item.PisCofinsCst,
                            PisCofinsNatureza = item.NaturezaReceita,
                            BaseCalculoBruto = Math.Round(item.TotalItem, 2),
                            AliquotaPis = item.AliquotaPis,
                            AliquotaCofins = item.AliquotaCofins,
                            TotalPis = item.TotalPis,
                            TotalCofins = item.TotalCofins,
                            TotalDesconto = item.TotalDesconto,
                            ContaContabil = item.ContaAnalitica
                        });
                    }
                }
                blocoC.AddRange(blocoF2);

                // Preencher unidades dos produtos de escrita fiscal
                empresa.Produtos.Where(x => x.Movimentou).ToList().ForEach(x =>
                {
                    foreach (var unid in empresa.Unidades)
                    {
                        if (x.Unidade == unid.Unidade)
                        {
                            unid.Usada = true;
                            break;
                        }
                    }
                });

                // registro 0190
                empresa.Unidades.Where(x => x.Usada).ToList().ForEach(x =>
                {
                    bloco0.Add($"|0190|{Include.Core.Helper.Strings.RetornaCampo(x.Unidade)}|{Include.Core.Helper.Strings.RetornaCampo(x.Descricao)}|");
                });

                // Gera registro 0200
                empresa.Produtos.Where(x => x.Movimentou).ToList().ForEach(x =>
                {
                    // The version comes from the first company and is parsed with int.Parse, so
                    // text that is not numeric throws FormatException.
                    bloco0.Add(x.Registro0200(true, int.Parse(Empresas[0].Versao)));
                });

                // Registro 0400 - Natureza operação
                if (Empresas[0].PerfilApuracao != "C")
                {
                    empresa.NaturezasOperacao.ForEach(x =>
                    {
                        // Uses the first ten characters of the id's text; a shorter text makes the
                        // range throw ArgumentOutOfRangeException.
                        bloco0.Add($"|0400|{x.FiscaNaturezaId.ToString()[..10]}|{x.NomeNatureza.Trim()}|");
                    });
                }
            }

            // Chart-of-accounts 0500 lines, ordered by Nivel, come after the last company's lines
            // and apply to the whole file.
            if (ContasContabil != null)
            {
                ContasContabil.OrderBy(x => x.Nivel).ToList().ForEach(x =>
                {
                    bloco0.Add(x.Registro0500());
                });
            }

            // BLOCO D
            foreach (var frete in Fretes)
            {
                blocoD.Add(frete.RegistroD100());
                blocoD.Add(frete.RegistroD190());
            }

            // BLOCO M
            blocoM.AddRange(apuracao.Registros);

            // BLOCO 1
            List<string> bloco1 = [];

            SpedCreator creator = new SpedCreator();

            creator.AdicionarLinha(Empresas[0].Registro0000);
            creator.InserirBloco('0', bloco0);
            creator.InserirBloco('A', blocoA);
            creator.InserirBloco('C', blocoC);
            creator.InserirBloco('D', blocoD);
            creator.InserirBloco('F', blocoF);
            creator.InserirBloco('I', blocoI);
            creator.InserirBloco('M', blocoM);
            creator.InserirBloco('1', bloco1);
            creator.FecharArquivo();

            return creator.ConteudoArquivo();
        }

        /// <summary>
        /// Produces the ICMS/IPI file from the first company only. Its notes, energy accounts, LMC
        /// data, inventory and the file-level freight, phone, pump and card lists become blocks 0,
        /// C, D, E, H and 1. Unlike the PIS/COFINS method, this one does not clear the Movimentou
        /// and Usada flags before marking.
        /// </summary>
        public string GerarArquivoFiscal()
        {
            List<string> bloco0 = [];
            bloco0.Add(Empresas[0].Registro0005);

            if (Empresas[0].ContribuiteSubstituto != null)
            {
                Empresas[0].ContribuiteSubstituto.ForEach(x =>
                {
                    bloco0.Add(x.Registro0015());
                });
            }

            bloco0.Add(Empresas[0].Registro0100);

            var codigoIBGE = "";

            List<string> blocoC = [];

            List<string> blocoD = [];

            List<string> blocoH = [];

            List<string> blocoE = [];
            List<string> blocoG = [];
            List<SpedEmpresa> empresas = Empresas.ToList();

            var empresa = empresas[0];
            empresa.Produtos = Produtos.ToList();
            empresa.Unidades = Unidades.ToList();

            // Pessoas is null-checked here, while the PIS/COFINS method calls ForEach on it
            // directly.
            if (empresa.Pessoas != null)
            {
                empresa.Pessoas.ForEach(CF =>
                {
                    codigoIBGE = Include.Core.Helper.Strings.FormataTexto(Include.Core.Helper.Strings.RetornaNumeros(CF.CodigoIbge), 7, Include.Core.Enums.EAlinhamentoTexto.Esquerda, " ").Trim();
                    bloco0.Add($"|0150|{CF.PessoaId}|{CF.Nome}|{CF.CodigoPais}|{CF.Cnpj}|{CF.Cpf}|{CF.IE}|{codigoIBGE}||{CF.Endereco}|{CF.Numero}||{CF.Bairro}|");
                });
            }

            var notasFiscaisNFC = new List<SpedNotaFiscal>();

            foreach (var nf in empresa.NotasFiscais)
            {
                if (nf.Modelo != "59")
                {
                    nf.SimplesNacional = empresa.SimplesNacional;

                    nf.CorrigeValores(); // corrige valores de cabeçalho caso os itens estejam errados. Erro já detectado

                    blocoC.Add(nf.RegistroC100());
                    if (nf.Situacao != EFiscalSituacaoDocumento.Cancelado)
                    {
                        if (nf.Operacao == EFiscalTipoOperacao.Entrada)
                        {
                            TotalEntradas += nf.TotalNota;
                            TotalICMS_Entrada += nf.ValorIcms;
                        }
                        else
                        {
                            TotalSaidas += nf.TotalNota;
                            TotalICMS_Saida += nf.ValorIcms;
                        }
                        foreach (var item in nf.RegistrosC170())
                        {
                            // With the flag off, only non-model-65 notes from third-party issuers
                            // keep their C170 lines. With the flag on, every note does, as long as
                            // the profile is not "C".
                            if ((GeraRegistroC170EmissaoPropria) || (nf.Emitente == Enums.ESpedEmitente.Terceiro))
                            {
                                if ((nf.Modelo != "65") || (GeraRegistroC170EmissaoPropria))
                                {
                                    if (empresa.PerfilApuracao != "C")
                                    {
                                        MarcaProdutoMovimentou(empresa, item, 3);
                                        blocoC.Add(item);
                                    }
                                }
                            }
                        }

                        nf.RegistroC190().ForEach(x =>
                        {
                            blocoC.Add(x);
                        });

                        DevolucaoST += nf.DevolucaoSt;
                        RessarcimentoST += nf.RessarcimentoSt;
                    }
                }
                else
                {
                    notasFiscaisNFC.Add(nf);
                }
            }

            if (ArquivoContmatic)
            {
                if (notasFiscaisNFC.Count > 0)
                {
                    SpedSatContimatic satContimatic = new SpedSatContimatic(notasFiscaisNFC);
                    blocoC.AddRange(satContimatic.Registros(empresa.Produtos));
                }
            }

            // Energy C500/C590 pairs follow the notes and any Contmatic lines, and come before the
            // C800/C850 lines.
            foreach (var contaEnergia in empresa.ContasEnergia)
            {
                blocoC.Add(contaEnergia.RegistroC500(false));
                blocoC.Add(contaEnergia.RegistroC590());
            }

            var equipamentosSat = new List<SpedEquipamentoSat>();
            // blocoD800 collects C800 and C850 lines from model 59 notes; they are appended to
            // block C after the energy accounts.
            var blocoD800 = new List<string>();

            if (!ArquivoContmatic)
            {
                if (notasFiscaisNFC.Count > 0)
                {
                    foreach (var n in notasFiscaisNFC)
                    {
                        n.CorrigeValores(); // corrige valores de cabeçalho caso os itens estejam errados. Erro já detectado

                        TotalSaidas += n.TotalNota;
                        var equipamento = equipamentosSat.Where(x => x.NumeroSerie == n.ChaveAcesso.Substring(22, 9) && x.DataEmissao.ToString("ddMMyyyy") == n.DataEmissao.ToString("ddMMyyyy")).FirstOrDefault();
                        if (equipamento == null)
                        {
                            equipamento = new SpedEquipamentoSat(n.ChaveAcesso.Substring(22, 9), n.DataEmissao);
                            equipamentosSat.Add(equipamento);
                        }

                        equipamento.AtribuiNumero(n.NumeroNota);

                        if (n.Situacao != EFiscalSituacaoDocumento.Cancelado && n.Situacao != EFiscalSituacaoDocumento.Denegado)
                        {
                            equipamento.Produtos.AddRange(n.Produtos); // Apenas se a nota não foi cancelada para que não tenha itens replicados
                        }

                        blocoD800.Add(n.RegistroC800());
                        blocoD800.AddRange(n.RegistroC850());
                    }
                }
            }

            blocoC.AddRange(blocoD800);

            // Only LMC entries with the same closing date as the first entry mark products as
            // moved. An entry from another date still gets its 1300 line below, but does not mark
            // its product.
            if (Lmc != null && Lmc.Count > 0)
            {
                var dataFechamento = Lmc[0].DataFechamento;
                foreach (var lmc in Lmc.Where(x => x.DataFechamento == dataFechamento).ToList())
                {
                    MarcaProdutoMovimentou(empresa, lmc.ProdutoId);
                }
            }

            // Preencher unidades dos produtos de escrita fiscal
            empresa.Produtos.Where(x => x.Movimentou).ToList().ForEach(x =>
            {
                foreach (var unid in empresa.Unidades)
                {
                    if (x.Unidade == unid.Unidade)
                    {
                        unid.Usada = true;
                        break;
                    }
                }
            });

            // BLOCO H - Inventário
            if (Inventario != null)
            {
                // The H005 total adds stock × cost with negative stock counted as zero. For
                // example, 10 at 2.50 and -3 at 4.00 give 25.00. Version "005" leaves out the
                // trailing "01|" field.
                blocoH.Add($"|H005|{Inventario.DataInventario.ToString("ddMMyyyy")}|{Inventario.Produtos.Sum(x => (x.Estoque < 0 ? 0 : x.Estoque) * x.PrecoCusto).ToString("###############0.00")}|{(Empresas[0].Versao == "005" ? "" : "01|")}");

                foreach (var item in Inventario.Produtos)
                {
                    // Negative stock is written as zero in the H010 quantity and value fields.
                    if (item.Estoque > 0 || InventarioIncluiZerados)
                    {
                        // Passes the id's text with coluna 0, so the whole string is parsed back
                        // to a Guid and matched. Empresas[0] is the same object as empresa.
                        MarcaProdutoMovimentou(Empresas[0], item.ProdutoId.ToString(), 0);

                        // The trailing value field is added only when the first company's
                        // DataInicial is later than the cutoff written in the condition.
                        blocoH.Add($"|H010|{item.ProdutoId}|{item.Unidade}|{(item.Estoque < 0 ? 0 : item.Estoque).ToString("#########0.00")}|{item.PrecoCusto.ToString("###########0.00")}|{((item.Estoque < 0 ? 0 : item.Estoque) * item.PrecoCusto).ToString("#############0.00")}|0|||{item.ContaAnalitica}|{(Empresas[0].DataInicial > new DateTime(2014, 12, 31) ? ((item.Estoque < 0 ? 0 : item.Estoque) * item.PrecoCusto).ToString("#############0.00") + "|" : "")}");
                        // Marking product units happens above, before the inventory loop. Without
                        // this loop, units used only by inventory items would get no 0190 line.
                        foreach (var unid in empresa.Unidades)
                        {
                            if (item.Unidade == unid.Unidade)
                            {
                                unid.Usada = true;
                                break;
                            }
                        }
                    }
                }
            }

            // registro 0190
            empresa.Unidades.Where(x => x.Usada).ToList().ForEach(x =>
            {
                bloco0.Add($"|0190|{Include.Core.Helper.Strings.RetornaCampo(x.Unidade)}|{Include.Core.Helper.Strings.RetornaCampo(x.Descricao)}|");
            });

            // Gera registro 0200
            empresa.Produtos.Where(x => x.Movimentou).ToList().ForEach(x =>
            {
                bloco0.Add(x.Registro0200(false, int.Parse(Empresas[0].Versao)));
            });

            // Registro 0400 - Natureza operação
            if (empresas[0].PerfilApuracao != "C")
            {
                empresa.NaturezasOperacao.ForEach(x =>
                {
                    bloco0.Add($"|0400|{x.FiscaNaturezaId.ToString()[..10]}|{x.NomeNatureza.Trim()}|");
                });
            }

            // Bloco D
            foreach (var frete in Fretes)
            {
                blocoD.Add(frete.RegistroD100());
                blocoD.Add(frete.RegistroD190());
            }

            foreach (var conta in ContasTelefone)
            {
                blocoD.Add(conta.RegistroD500());
                blocoD.Add(conta.RegistroD590());
            }

            // Bloco E
            blocoE.Add($"|E100|{Empresas[0].DataInicial.ToString("ddMMyyyy")}|{Empresas[0].DataFinal.ToString("ddMMyyyy")}|");

            // Debit minus credit minus the previous balance. For example, 1000 − 700 − 100 = 200
            // gives IcmsRecolher 200 and a balance of 0. In another case, 500 − 700 − 100 = −300
            // gives IcmsRecolher 0 and a carried balance of 300.
            SaldoIcmsCredito = TotalICMS_Saida - TotalICMS_Entrada - SaldoIcmsCreditoAnterior;
            if (SaldoIcmsCredito > 0)
            {
                IcmsRecolher = SaldoIcmsCredito;
                SaldoIcmsCredito = 0;
            }
            else
            {
                IcmsRecolher = 0;
                SaldoIcmsCredito = -SaldoIcmsCredito;
            }

            // IcmsRecolher fills two fields of E110, and the carried credit balance fills the one
            // after them.
            blocoE.Add($"|E110|{TotalICMS_Saida.ToString("#########0.00")}|0,00|0,00|0,00|{TotalICMS_Entrada.ToString("##########0.00")}|0,00|0,00|0,00|0,00|{IcmsRecolher.ToString("###########0.00")}|0,00|{IcmsRecolher.ToString("##########0.00")}|{SaldoIcmsCredito.ToString("#############0.00")}|0,00|");
            // E200/E210 appear only when DevolucaoST is positive; a positive RessarcimentoST on
            // its own writes neither line.
            if (DevolucaoST > 0)
            {
                blocoE.Add($"|E200|{Empresas[0].UF}|{Empresas[0].DataInicial.ToString("ddMMyyyy")}|{Empresas[0].DataFinal.ToString("ddMMyyyy")}|");
                blocoE.Add($"|E210|1|0,00|{DevolucaoST.ToString("##########0.00")}|0,00|{RessarcimentoST.ToString("#############0.00")}|0,00|0,00|0,00|0,00|0,00|0,00|0,00|0,00|");
            }

            List<string> bloco1 = [];

            if (int.Parse(empresas[0].Versao) >= 6)
            {
                // The third flag is S when LMC or pump entries exist, and the card flag is S when
                // ValoresCartao has any entry. Lmc is null-checked, but Bombas is used directly.
                bloco1.Add($"|1010|N|N|{(Lmc is not null && (Lmc.Count > 0 || Bombas.Count > 0) ? "S" : "N")}|N|N|N|{(ValoresCartao.Count == 0 ? "N" : "S")}|N|N|N|N|N|N|");
            }

            // Quadro LMC1300 - Passa por produto e por data
            // Bloco Bombas

            if (Lmc is not null)
            {
                // Ordered by product and then date. Each 1300 is followed by its tanks' 1310
                // lines, and each tank's 1310 by its nozzles' 1320 lines.
                foreach (var lmc in Lmc.OrderBy(x => x.ProdutoId).ThenBy(x => x.DataFechamento))
                {
                    bloco1.Add(lmc.Registro1300);
                    lmc.Tanques.ForEach(t =>
                    {
                        bloco1.Add(t.Registro1310);
                        t.Bicos.ForEach(b =>
                        {
                            bloco1.Add(b.Registro1320);
                        });
                    });
                }
            }
            // For each pump, the 1350 line comes before all its 1360 lines, then all its 1370
            // lines.
            Bombas.ForEach(b =>
            {
                bloco1.Add(b.Registro1350);
                b.Registro1360.ForEach(t => bloco1.Add(t));
                b.Registro1370.ForEach(t => bloco1.Add(t));
            });

            if (ValoresCartao.Count >= 0)
            {
                foreach (var valCartao in ValoresCartao)
                {
                    // Versions below 16 use the 1600 layout, and later versions use 1601.
                    if (int.Parse(empresa.Versao) < 16)
                    {
                        bloco1.Add(valCartao.Registro1600());
                    }
                    else
                    {
                        bloco1.Add(valCartao.Registro1601());
                    }
                }
            }

            SpedCreator creator = new SpedCreator();

            creator.AdicionarLinha(empresa.Registro0000);
            creator.InserirBloco('0', bloco0);
            // Block B is always written empty, block G is never filled, and block K is added empty
            // only for versions above 9.
            creator.InserirBloco('B', []);
            creator.InserirBloco('C', blocoC);
            creator.InserirBloco('D', blocoD);
            creator.InserirBloco('E', blocoE);
            creator.InserirBloco('G', blocoG);
            creator.InserirBloco('H', blocoH);
            if (int.Parse(Empresas[0].Versao) > 9)
            {
                creator.InserirBloco('K', []);
            }
            creator.InserirBloco('1', bloco1);
            creator.FecharArquivo();

            return creator.ConteudoArquivo();
        }
    }
}
