/*
 * Describes, for EF Core with the Npgsql PostgreSQL provider, the whole relational model as it
 * stands once this migration is applied: every table with its columns, keys and indexes, then
 * every foreign key, one-to-one link, owned value and delete rule. BuildTargetModel is the only
 * method. It names each entity type by a string rather than by its CLR type, so this description
 * does not depend on the current domain classes. A first run of Entity calls declares the columns
 * of each table. A second run reopens the same entity names and adds only relationships and owned
 * types, and almost all of those cascade deletes from the principal row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class RelacionamentoMovimentoEstoque_MovimentoEstoqueGrupo : Migration
    {
        /// <summary>
        /// EF Core reads this through the migration's TargetModel to learn the schema after this
        /// migration. Apart from the annotations, every statement here is a ModelBuilder call
        /// against an entity name string, so renaming a domain class does not change what this
        /// method describes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Sets the model-wide rule that integer keys whose values are generated on insert
            // become PostgreSQL identity columns GENERATED BY DEFAULT, which still accept an
            // explicit value. No key in this model uses it: the byte keys Empresa.Id and
            // CartaoBandeira.Id carry no generation setting, so the application supplies them. The
            // 63 limit matches PostgreSQL's identifier length, and EF shortens any longer
            // constraint or index name to fit.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Keeps XML content per access key. The 44-character ChaveAcesso string is the primary
            // key itself, so saving a second row with the same key fails on the key instead of
            // storing a duplicate. Each row belongs to one Empresa through EmpresaId, and the
            // relationship further down deletes these rows when that company is deleted.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
                {
                    // As the primary key this column is NOT NULL in the database even though
                    // IsRequired is not called here, and values longer than 44 characters are
                    // rejected by the varchar(44) type.
                    b.Property<string>("ChaveAcesso")
                        .HasColumnType("character varying(44)")
                        .HasMaxLength(44);

                    // Required and unbounded: PostgreSQL text has no length limit, so the whole
                    // XML document fits in one column, and a null content fails the NOT NULL
                    // constraint.
                    b.Property<string>("ConteudoXml")
                        .IsRequired()
                        .HasColumnType("text");

                    // timestamp without time zone stores no offset, so the database keeps the
                    // clock value exactly as written and returns it unchanged; every DateTime
                    // column in this model uses this type, and all writers must agree on local or
                    // UTC time themselves.
                    b.Property<DateTime>("DataArquivo")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("EmissaoXml")
                        .HasColumnType("integer");

                    // PostgreSQL has no one-byte integer, so a byte property maps to smallint. The
                    // CLR type still limits values to 0 through 255. Every EmpresaId in this model
                    // uses the same byte/smallint pair so that it can reference Empresa.Id.
                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.HasKey("ChaveAcesso");

                    // Indexes on foreign key columns, such as this one, speed up the joins to the
                    // principal and the lookups PostgreSQL runs when a cascade delete on the
                    // principal has to find matching rows.
                    b.HasIndex("EmpresaId");

                    b.ToTable("BackupArquivoXml");
                });

            // City reference table with a Guid key, a required fixed seven-character code, a name
            // up to 100 characters and a fixed two-character state. Pessoa points here through an
            // optional CidadeId, so removing a city does not cascade into people.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
                {
                    // A Guid key with no ValueGeneratedOnAdd, like this one and most keys in the
                    // model, is never filled by EF or the database; the code must assign the Guid
                    // before the row is added.
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // IsFixedLength with character(7) makes PostgreSQL pad shorter values with
                    // trailing spaces: a five-character value is stored and read back as seven
                    // characters, the last two blanks. Values over seven characters are rejected.
                    b.Property<string>("CodigoIbge")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasColumnType("character(7)")
                        .HasMaxLength(7);

                    b.Property<string>("NomeCidade")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    // Fixed two-character column: a one-letter value would be padded with one
                    // space, while a three-letter value is refused by character(2).
                    b.Property<string>("UF")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasColumnType("character(2)")
                        .HasMaxLength(2);

                    b.HasKey("Id");

                    b.ToTable("Cidade");
                });

            // Customer role layered over a Pessoa. PessoaId is required and cascades, and since
            // the index on it is not unique one person may back several Cliente rows. Blocking
            // flags, credit limit, closing day and mode, and the Exige flags that pair with the
            // VendaVeiculo data all live on this row rather than on Pessoa.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<bool>("Bloqueado")
                        .HasColumnType("boolean");

                    b.Property<bool>("BloquearAtraso")
                        .HasColumnType("boolean");

                    // ValueGeneratedOnAdd with HasDefaultValue gives the column a database
                    // default. EF leaves the column out of the INSERT whenever the property still
                    // holds default(DateTime) and then reads back what the database wrote, so an
                    // unset registration date becomes that fixed constant, not the moment of
                    // insertion.
                    b.Property<DateTime>("DataCadastro")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("timestamp without time zone")
                        .HasDefaultValue(new DateTime(2020, 1, 10, 0, 0, 0, 0, DateTimeKind.Unspecified));

                    b.Property<byte>("DiaFechamento")
                        .HasColumnType("smallint");

                    b.Property<bool>("ExigeInventario")
                        .HasColumnType("boolean");

                    b.Property<bool>("ExigeKm")
                        .HasColumnType("boolean");

                    b.Property<bool>("ExigeMotorista")
                        .HasColumnType("boolean");

                    b.Property<bool>("ExigePlaca")
                        .HasColumnType("boolean");

                    // Integer codes such as this one are stored as the raw number. If the property
                    // is backed by an enum, renumbering its members changes the meaning of rows
                    // already saved; the same holds for every int code column below, like
                    // TipoEmpresa, Operacao, Tributo and TipoCartao.
                    b.Property<int>("FormaFechamento")
                        .HasColumnType("integer");

                    // numeric with no precision or scale holds any decimal value exactly and never
                    // rounds, so 10.005 is stored as 10.005; any rounding of money, rates or
                    // quantities has to happen in code before saving. All decimal columns in this
                    // model use this mapping.
                    b.Property<decimal>("LimiteCredito")
                        .HasColumnType("numeric");

                    b.Property<string>("Observacao")
                        .HasColumnType("character varying(1000)")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    // Cliente has its own Guid key, separate from PessoaId, which is what allows
                    // one person to hold several customer rows.
                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Cliente");
                });

            // Company table keyed by a byte the application supplies, so at most 256 companies
            // fit. Nearly every other table references it through a smallint EmpresaId with
            // cascade delete, so deleting a company removes its lancamentos and, through them,
            // purchases, sales, fiscal documents and financial records. The row also stores fiscal
            // numbering, tax rates and the ServidorEmail owned value set up further down.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    // No ValueGeneratedOnAdd and no identity: the byte Id must be chosen by the
                    // caller, and inserting an Id already used fails on the primary key.
                    b.Property<byte>("Id")
                        .HasColumnType("smallint");

                    b.Property<decimal>("AliquotaCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaPis")
                        .HasColumnType("numeric");

                    // When the property is 0 at insert, EF omits it because 0 is the CLR default,
                    // and the database writes 1; so a new Empresa cannot be inserted with 0 here,
                    // though a later update that sets 0 is sent as given.
                    b.Property<int>("AmbienteNFe")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.Property<int>("CarenciaAtraso")
                        .HasColumnType("integer");

                    b.Property<string>("Cnae")
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasColumnType("character varying(200)")
                        .HasMaxLength(200);

                    b.Property<string>("InscricaoMunicipal")
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    // Same default mechanism with 2: a new Empresa left at 0m is saved with 2, and
                    // after the insert EF reads the stored 2 back into the property.
                    b.Property<decimal>("JurosDemora")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("numeric")
                        .HasDefaultValue(2m);

                    // Required text up to 5000 characters; inserting an Empresa without it fails
                    // on NOT NULL.
                    b.Property<string>("Licenca")
                        .IsRequired()
                        .HasColumnType("character varying(5000)")
                        .HasMaxLength(5000);

                    // Here the database default equals the CLR default, so leaving the property
                    // unset or setting 0m both store 0.
                    b.Property<decimal>("LimiteVenda")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("numeric")
                        .HasDefaultValue(0m);

                    b.Property<string>("NFCeCsc")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    // NFCe and NFe series and numbers are kept as plain integer columns on the
                    // company row, each stored independently of the others.
                    b.Property<int>("NFCeCscNumeroOrdem")
                        .HasColumnType("integer");

                    b.Property<int>("NFCeNumero")
                        .HasColumnType("integer");

                    b.Property<int>("NFCeSerie")
                        .HasColumnType("integer");

                    b.Property<int>("NFeNumero")
                        .HasColumnType("integer");

                    b.Property<int>("NFeSerie")
                        .HasColumnType("integer");

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.Property<int>("RegimeTributario")
                        .HasColumnType("integer");

                    b.Property<string>("SATCodigoAssociacao")
                        .HasColumnType("character varying(5000)")
                        .HasMaxLength(5000);

                    b.Property<string>("SenhaLiberacaoVendaCarenciaAtraso")
                        .HasColumnType("character varying(500)")
                        .HasMaxLength(500);

                    b.Property<string>("SenhaLiberacaoVendaLimiteExcedido")
                        .HasColumnType("character varying(500)")
                        .HasMaxLength(500);

                    // Default 1 as with AmbienteNFe: a 0 at insert is replaced by the database
                    // with 1.
                    b.Property<int>("TipoEmpresa")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    // Besides Pessoa, this row is principal for stock, cash sessions, fueling
                    // queue, stations, purchases, fiscal documents, LMC books, acquirers,
                    // lancamentos and a one-to-one ImendesStatus.
                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Empresa");
                });

            // Supplier role over a Pessoa, built like Cliente and Funcionario: own Guid key plus a
            // required, cascading PessoaId. Produto and Adquirente point here; a product's
            // supplier link is optional, an acquirer's is required.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // character(1000) is fixed length: PostgreSQL pads every stored note with
                    // spaces up to 1000 characters and returns it padded, so a five-letter note
                    // reads back as five letters followed by 995 blanks unless code trims it.
                    b.Property<string>("Observacao")
                        .IsFixedLength(true)
                        .HasColumnType("character(1000)")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fornecedor");
                });

            // Employee role over a Pessoa. Usuario, CaixaAbertura, FilaAbastecimento, Venda and
            // VendaItem point here; the first three that require it cascade, so deleting an
            // employee removes their user accounts and cash sessions.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Nullable timestamp: an employee without an admission date stores NULL
                    // instead of a placeholder date.
                    b.Property<DateTime?>("DataAdmissao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("NumeroCartao")
                        .HasColumnType("character varying(40)")
                        .HasMaxLength(40);

                    b.Property<string>("NumeroPis")
                        .HasColumnType("character varying(12)")
                        .HasMaxLength(12);

                    // Also fixed character(1000), so it is padded with spaces to the full width
                    // just like Fornecedor.Observacao.
                    b.Property<string>("Observacao")
                        .IsFixedLength(true)
                        .HasColumnType("character(1000)")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Salario")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Funcionario");
                });

            // Central person record. Cliente, Empresa, Fornecedor, Funcionario, Compra, Fiscal and
            // Financeiro all require a Pessoa and cascade, so deleting one person removes every
            // one of those rows that references it and everything hanging under them. Only Nome
            // and Apelido are required; address, contact and city may be null, and the CPF/CNPJ
            // document is an owned value kept in this same table.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Apelido")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Bairro")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Celular")
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    b.Property<string>("Cep")
                        .HasColumnType("character varying(9)")
                        .HasMaxLength(9);

                    // Optional city link. A person with no city stores NULL, and the relationship
                    // defined further down sets no cascade.
                    b.Property<Guid?>("CidadeId")
                        .HasColumnType("uuid");

                    b.Property<string>("Complemento")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<DateTime?>("DataNascimento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Email")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<string>("Fax")
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    b.Property<string>("IE")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("Logradouro")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<string>("Nome")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Numero")
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Rg")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("Telefone")
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    b.HasKey("Id");

                    // Only CidadeId is indexed on Pessoa; no index covers Nome, Apelido or the
                    // Documento column, so searches on those scan the table.
                    b.HasIndex("CidadeId");

                    b.ToTable("Pessoa");
                });

            // Product catalogue row. ProdutoGrupoId, ProdutoMarcaId and UnidadeId are required and
            // cascade, so deleting a group, brand or unit deletes its products and, through them,
            // stock rows, purchase and sale lines, fiscal lines, LMC books, tanks and movement
            // lines for those products. FornecedorId is optional and does not cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Cest")
                        .HasColumnType("character varying(7)")
                        .HasMaxLength(7);

                    b.Property<string>("CodigoAnp")
                        .HasColumnType("character varying(9)")
                        .HasMaxLength(9);

                    b.Property<string>("CodigoBarra")
                        .HasColumnType("character varying(14)")
                        .HasMaxLength(14);

                    b.Property<Guid?>("FornecedorId")
                        .HasColumnType("uuid");

                    // Required NCM of at most eight characters; IBPTaxNcm keeps its own NCM column
                    // at up to ten characters, so values compared across the two must match in
                    // form.
                    b.Property<string>("Ncm")
                        .IsRequired()
                        .HasColumnType("character varying(8)")
                        .HasMaxLength(8);

                    b.Property<string>("NomeProduto")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<int>("Origem")
                        .HasColumnType("integer");

                    // The column type stays integer whatever the max length says, so a two-digit
                    // code written with a leading zero, such as 01, is stored and read back as 1;
                    // PisCofinsCstVenda and FiscalProduto.CstPisCofins behave the same way.
                    b.Property<int>("PisCofinsCstCompra")
                        .HasColumnType("integer")
                        .HasMaxLength(2);

                    b.Property<int>("PisCofinsCstVenda")
                        .HasColumnType("integer")
                        .HasMaxLength(2);

                    b.Property<string>("PisCofinsNaturezaReceita")
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<Guid>("ProdutoGrupoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ProdutoMarcaId")
                        .HasColumnType("uuid");

                    // String foreign key matching Unidade's varchar(4) key. The value must equal
                    // an existing Unidade.Id exactly, and PostgreSQL compares varchar values
                    // case-sensitively under its default collation, so "un" and "UN" are different
                    // units.
                    b.Property<string>("UnidadeId")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    // Four separate non-unique indexes follow, one per foreign key column, so each
                    // relationship can be joined or cascaded without a table scan.
                    b.HasKey("Id");

                    b.HasIndex("FornecedorId");

                    b.HasIndex("ProdutoGrupoId");

                    b.HasIndex("ProdutoMarcaId");

                    b.HasIndex("UnidadeId");

                    b.ToTable("Produto");
                });

            // Stock and prices of one product for one company, stored in the table
            // ProdutosEstoques, whose name differs from the entity name; raw SQL must use the
            // table name. EmpresaId and ProdutoId are indexed separately rather than as a unique
            // pair, so the schema itself permits more than one stock row for the same company and
            // product.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    // Unlike most keys here, this Guid is generated on add: when the key still
                    // holds its default value as the entity is added, EF creates a new Guid on the
                    // client, so callers may leave it unset.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaIcms")
                        .HasColumnType("numeric");

                    b.Property<bool>("Ativo")
                        .HasColumnType("boolean");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    // Quantity on hand as unconstrained numeric; the schema places no lower bound
                    // on it, so negative stock can be stored.
                    b.Property<decimal>("Estoque")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Lucro")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoCompra")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoCusto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoVendaPrazo")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoVendaVista")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("ReducaoIcms")
                        .HasColumnType("numeric");

                    b.Property<int>("Tributo")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    // Table name differs from the entity name ProdutoEstoque, as noted above; any
                    // hand-written SQL or database view must refer to ProdutosEstoques.
                    b.ToTable("ProdutosEstoques");
                });

            // Product group with a required name up to 150 characters. Produto requires a group
            // and cascades from it, so deleting a group deletes all of its products.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    // Plain boolean with no database default, so EF always sends the value set in
                    // code, including false.
                    b.Property<bool>("PermiteLancarTotal")
                        .HasColumnType("boolean");

                    b.HasKey("Id");

                    b.ToTable("ProdutoGrupo");
                });

            // Product brand, shaped like ProdutoGrupo and with the same cascade from brand to
            // products.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("NomeMarca")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("ProdutoMarca");
                });

            // Unit of measure keyed by a string of up to four characters that the application
            // supplies; a required description up to 150 characters completes the row.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Unidade", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("Unidade");
                });

            // Login account tied to one Funcionario, required and cascading; the index on
            // FuncionarioId is not unique, so one employee may own several accounts. Lancamento
            // requires a Usuario and cascades from it, so deleting an account deletes every
            // lancamento recorded under it.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Required string up to 1024 characters; the model only sizes this value and
                    // Senha, and says nothing about their content or encoding.
                    b.Property<string>("ChaveCriptografia")
                        .IsRequired()
                        .HasColumnType("character varying(1024)")
                        .HasMaxLength(1024);

                    b.Property<Guid>("FuncionarioId")
                        .HasColumnType("uuid");

                    // Login has no unique index in this model, so uniqueness of login names is not
                    // enforced by the database.
                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Senha")
                        .IsRequired()
                        .HasColumnType("character varying(1024)")
                        .HasMaxLength(1024);

                    b.Property<int>("TipoUsuario")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("FuncionarioId");

                    b.ToTable("Usuario");
                });

            // Opening of a cash session for a company, employee and lancamento, with its type and
            // shift. Closing, per-session financial links and cheques hang off it and cascade on
            // delete.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataAbertura")
                        .HasColumnType("timestamp without time zone");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<Guid>("FuncionarioId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<int>("TipoCaixa")
                        .HasColumnType("integer");

                    // Turno defaults to 1 through the database when the property is 0 at insert,
                    // by the same rule as AmbienteNFe.
                    b.Property<int>("Turno")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaAbertura");
                });

            // Closing of a cash session. Its primary key CaixaAberturaId is also the foreign key
            // to CaixaAbertura, so one opening has at most one closing and no closing exists
            // without its opening. It also carries its own Lancamento, an observation and the
            // change amount carried to the next session.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    b.Property<Guid>("CaixaAberturaId")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataFechamento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<string>("Observacao")
                        .HasColumnType("character varying(1000)")
                        .HasMaxLength(1000);

                    b.Property<decimal>("TrocoProximoCaixa")
                        .HasColumnType("numeric");

                    // Using the foreign key as primary key is what makes this one-to-one: a second
                    // closing for the same opening would repeat the key and be rejected.
                    b.HasKey("CaixaAberturaId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaFechamento");
                });

            // One meter reading per nozzle recorded at a cash closing: initial and final readings,
            // a calibration amount, average price and sales total, all stored as given.
            // CaixaFechamentoId holds CaixaAberturaId values, since that column is
            // CaixaFechamento's primary key.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Afeticao")
                        .HasColumnType("numeric");

                    b.Property<Guid>("BicoId")
                        .HasColumnType("uuid");

                    // References CaixaFechamento, whose key is CaixaAberturaId, so this column
                    // holds the opening's Guid.
                    b.Property<Guid>("CaixaFechamentoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("LeituraFinal")
                        .HasColumnType("numeric");

                    b.Property<decimal>("LeituraInicial")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoMedio")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalVenda")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("BicoId");

                    b.HasIndex("CaixaFechamentoId");

                    b.ToTable("CaixaFechamentoLeitura");
                });

            // Links one Financeiro to the cash session it was recorded in. Keyed by FinanceiroId,
            // so a financial entry belongs to at most one session while a session can hold many
            // entries through the CaixaAberturaId index.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.Property<Guid>("FinanceiroId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("CaixaAberturaId")
                        .HasColumnType("uuid");

                    b.HasKey("FinanceiroId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("CaixaFinanceiro");
                });

            // Calibration record tied to a fueling queue entry. Its primary key is LancamentoId,
            // so although the Lancamento side is a collection, each lancamento can carry only one
            // Afericao row. Eliminado is a plain boolean without database default.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<bool>("Eliminado")
                        .HasColumnType("boolean");

                    b.Property<Guid>("FilaAbastecimentoId")
                        .HasColumnType("uuid");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("Afericao");
                });

            // Nozzle on a pump. Description, logical number and price type are stored with the
            // last meter reading. Fueling queue entries, closing readings and LMC readings all
            // require a Bico and cascade, so deleting a nozzle deletes that history.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<bool>("Ativo")
                        .HasColumnType("boolean");

                    b.Property<Guid>("BombaId")
                        .HasColumnType("uuid");

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    // Byte stored as smallint, like EmpresaId, so nozzle numbers range 0 through
                    // 255 on the CLR side.
                    b.Property<byte>("NumeroBico")
                        .HasColumnType("smallint");

                    // Required string of up to three characters, kept as text rather than a number
                    // so leading zeros survive.
                    b.Property<string>("NumeroLogico")
                        .IsRequired()
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<int>("TipoPreco")
                        .HasColumnType("integer");

                    b.Property<decimal>("UltimaLeitura")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("BombaId");

                    b.ToTable("Bico");
                });

            // Fuel pump linked to one Tanque, required and cascading. Chain: deleting a tank
            // deletes its pumps, their nozzles, their fueling queue entries, and then the
            // calibration and sale-item links of those entries.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("NomeFabricante")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<int>("NumeroBomba")
                        .HasColumnType("integer");

                    b.Property<string>("NumeroSerie")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<Guid>("TanqueId")
                        .HasColumnType("uuid");

                    b.Property<int>("TipoMedicao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("TanqueId");

                    b.ToTable("Bomba");
                });

            // A fueling event from one nozzle: date, quantity, price, price type and total, each
            // stored as the code sets it. Bico and Empresa are required and cascade; FuncionarioId
            // is optional and does not cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("BicoId")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataAbastecimento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    // Nullable Guid: a fueling with no attendant stores NULL, and deleting the
                    // employee leaves this row in place under EF's optional-relationship default.
                    b.Property<Guid?>("FuncionarioId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Preco")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<int>("TipoPreco")
                        .HasColumnType("integer");

                    b.Property<decimal>("Total")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("BicoId");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.ToTable("FilaAbastecimento");
                });

            // Fuel tank of one company holding one product, with capacity, stock, LMC tank number
            // and an active flag. Its links to Empresa and Produto are one-way: neither principal
            // has a collection of tanks, yet both still cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<bool>("Ativo")
                        .HasColumnType("boolean");

                    b.Property<decimal>("Capacidade")
                        .HasColumnType("numeric");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<decimal>("Estoque")
                        .HasColumnType("numeric");

                    // Byte LMC tank number stored as smallint.
                    b.Property<byte>("NumeroTanqueLmc")
                        .HasColumnType("smallint");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("Tanque");
                });

            // Daily reading of a tank: a date and a numeric level per row, cascading from Tanque;
            // no unique index exists on (TanqueId, DataLeitura), so two readings on the same date
            // can both be stored.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataLeitura")
                        .HasColumnType("timestamp without time zone");

                    b.Property<decimal>("Leitura")
                        .HasColumnType("numeric");

                    b.Property<Guid>("TanqueId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("TanqueId");

                    b.ToTable("TanqueLeituraDiaria");
                });

            // Workstation settings per company: certificate serial and password, concentrator
            // address, fiscal printer, SAT activation and register number, document type and last
            // login. Only NomeEstacao is required; deleting the company deletes its stations.
            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("CertificadoSenha")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("CertificadoSerialNumber")
                        .HasColumnType("character varying(300)")
                        .HasMaxLength(300);

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<string>("EnderecoConcentrador")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("ImpressoraFiscal")
                        .HasColumnType("character varying(300)")
                        .HasMaxLength(300);

                    b.Property<string>("NomeEstacao")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("SatCodigoAtivacao")
                        .HasColumnType("character varying(40)")
                        .HasMaxLength(40);

                    b.Property<int>("SatNumeroCaixa")
                        .HasColumnType("integer");

                    b.Property<int>("TipoDocumentoFiscal")
                        .HasColumnType("integer");

                    // Unbounded text, unlike the sized strings around it.
                    b.Property<string>("UltimoLogin")
                        .HasColumnType("text");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.ToTable("Estacao");
                });

            // Purchase invoice header: supplier Pessoa, company, Lancamento, invoice data, totals
            // per tax and freight flags. Its lines (CompraProduto), transport (CompraTransporte)
            // and LMC entries cascade from it.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Database default true with ValueGeneratedOnAdd on a bool: false is the CLR
                    // default, so a new Compra with AtualizaEstoque false is inserted without the
                    // column and stored as true; keeping false needs a later update, which EF
                    // sends as set.
                    b.Property<bool>("AtualizaEstoque")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(true);

                    // Optional 44-character access key; unlike BackupArquivoXml it is neither a
                    // key nor indexed here.
                    b.Property<string>("ChaveAcesso")
                        .HasColumnType("character varying(44)")
                        .HasMaxLength(44);

                    b.Property<DateTime>("DataEntrega")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime>("DataNota")
                        .HasColumnType("timestamp without time zone");

                    b.Property<decimal>("Desconto")
                        .HasColumnType("numeric");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<bool>("FreteIncluso")
                        .HasColumnType("boolean");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    // NumeroNota and Serie are strings here, while Fiscal stores its NumeroNota
                    // and Serie as integers, so comparisons between the two tables need a
                    // conversion.
                    b.Property<string>("NumeroNota")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.Property<string>("Serie")
                        .IsRequired()
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<decimal>("TotalCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalCompra")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalFrete")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalOutros")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalPago")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalProduto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalSt")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("PessoaId");

                    b.ToTable("Compra");
                });

            // Purchase line: product, natureza fiscal, quantity, price, sale fraction, average
            // cost and the tax bases, rates and totals per line. Compra, FiscalNatureza and
            // Produto are all required and cascade, so deleting any one of them deletes the line
            // and its tank split rows.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BasePisCofins")
                        .HasColumnType("numeric");

                    b.Property<string>("Cfop")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<Guid>("CompraId")
                        .HasColumnType("uuid");

                    b.Property<string>("CstIcms")
                        .IsRequired()
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    // Required but unbounded text, while the other CST columns of this line are
                    // limited to two or three characters.
                    b.Property<string>("CstIpi")
                        .IsRequired()
                        .HasColumnType("text");

                    // CST for PIS/COFINS kept as a two-character string here, whereas
                    // FiscalNatureza and FiscalProduto store their CstPisCofins as integers, so
                    // leading zeros survive only on this side.
                    b.Property<string>("CstPisCofins")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<Guid>("FiscalNaturezaId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("FracaoVenda")
                        .HasColumnType("numeric");

                    b.Property<decimal>("MvaSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Preco")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoCustoMedio")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<decimal>("ReducaoIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("ReducaoIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalDesconto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalFrete")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalOutros")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalProduto")
                        .HasColumnType("numeric");

                    // Optional unit string up to four characters, stored as text with no foreign
                    // key to Unidade.
                    b.Property<string>("Unidade")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.HasKey("Id");

                    b.HasIndex("CompraId");

                    b.HasIndex("FiscalNaturezaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("CompraProduto");
                });

            // Maps a supplier's own product code to a product of this catalogue, with the sale
            // fraction for that supplier's unit. Supplier and product are both required and
            // cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoFornecedorCodigo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("CodigoProdutoFornecedor")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<Guid>("FornecedorId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("FracaoVenda")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("ProdutoId");

                    // Unique pair: supplier A may register code X1 once and supplier B may reuse
                    // X1, but a second X1 row for supplier A fails at insert. The separate
                    // ProdutoId index is not unique, so one product can carry codes from several
                    // suppliers.
                    b.HasIndex("FornecedorId", "CodigoProdutoFornecedor")
                        .IsUnique();

                    b.ToTable("CompraProdutoFornecedorCodigo");
                });

            // Splits a purchase line's quantity across tanks: each row names a CompraProduto, a
            // Tanque and the numeric amount placed there; both links cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoTanque", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("CompraProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<Guid>("TanqueId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("CompraProdutoId");

                    b.HasIndex("TanqueId");

                    b.ToTable("CompraProdutoTanque");
                });

            // Transport data of a purchase: driver, vehicle and plate are required, the
            // consignment number optional. Keyed by CompraId, so each purchase has at most one
            // transport row.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
                {
                    b.Property<Guid>("CompraId")
                        .HasColumnType("uuid");

                    b.Property<string>("Motorista")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("NumeroConhecimento")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("Placa")
                        .IsRequired()
                        .HasColumnType("character varying(8)")
                        .HasMaxLength(8);

                    b.Property<string>("Veiculo")
                        .IsRequired()
                        .HasColumnType("character varying(90)")
                        .HasMaxLength(90);

                    b.HasKey("CompraId");

                    b.ToTable("CompraTransporte");
                });

            // Fiscal document header: company, natureza, lancamento and recipient Pessoa, plus
            // model, number, series, status, emission type, dates and all tax totals. The CPF/CNPJ
            // value lives in its Documento column. Access keys, events, payments, lines,
            // references and order links hang off it and cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaUf")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<int>("CodigoChave")
                        .HasColumnType("integer");

                    b.Property<int>("Consumidor")
                        .HasColumnType("integer");

                    b.Property<DateTime>("DataNota")
                        .HasColumnType("timestamp without time zone");

                    // Nullable exit date, so a document can be saved before or without one.
                    b.Property<DateTime?>("DataSaida")
                        .HasColumnType("timestamp without time zone");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<Guid>("FiscalNaturezaId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<int>("ModalidadeFrete")
                        .HasColumnType("integer");

                    // Model code kept as a required two-character string, while NumeroNota and
                    // Serie below are integers.
                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<int>("NumeroNota")
                        .HasColumnType("integer");

                    b.Property<int>("Operacao")
                        .HasColumnType("integer");

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.Property<int>("PresencaConsumidor")
                        .HasColumnType("integer");

                    b.Property<int>("Serie")
                        .HasColumnType("integer");

                    b.Property<int>("Situacao")
                        .HasColumnType("integer");

                    b.Property<int>("TipoEmissao")
                        .HasColumnType("integer");

                    b.Property<decimal>("TotalCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalDesconto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalFCP")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalFrete")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalNota")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalOutros")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalProduto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalServico")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FiscalNaturezaId");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fiscal");
                });

            // Interstate ICMS rate table keyed by the pair of origin and destination states, so
            // there is one row per ordered pair: (SP, RJ) and (RJ, SP) are two different rows, and
            // inserting an existing pair fails on the key.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalAliquota", b =>
                {
                    b.Property<string>("UfOrigem")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("UfDestino")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<decimal>("Aliquota")
                        .HasColumnType("numeric");

                    b.Property<bool>("Conveniado")
                        .HasColumnType("boolean");

                    b.Property<bool>("GNRE")
                        .HasColumnType("boolean");

                    b.Property<decimal>("ReducaoRevendedor")
                        .HasColumnType("numeric");

                    // Composite key: both columns are NOT NULL as part of the key even though
                    // neither is marked IsRequired.
                    b.HasKey("UfOrigem", "UfDestino");

                    b.ToTable("FiscalAliquota");
                });

            // Access keys issued for a fiscal document, with authorization date, digest, batch
            // number and protocols. The relationship is one-to-many and ChaveAcesso has no unique
            // index, so a document may hold several keys and the same key may be stored twice.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("ChaveAcesso")
                        .IsRequired()
                        .HasColumnType("character varying(44)")
                        .HasMaxLength(44);

                    b.Property<DateTime?>("DataAutorizacao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("DigestValue")
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<int>("Lote")
                        .HasColumnType("integer");

                    b.Property<string>("LoteProtocolo")
                        .IsRequired()
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Protocolo")
                        .HasColumnType("character varying(400)")
                        .HasMaxLength(400);

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalChaveAcesso");
                });

            // Event recorded against a fiscal document: event code up to eight characters, XML up
            // to 20000 characters, date and sequence number. Each event also requires a
            // Lancamento, and deleting either principal deletes the event.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("CodigoEvento")
                        .IsRequired()
                        .HasColumnType("character varying(8)")
                        .HasMaxLength(8);

                    b.Property<string>("ConteudoXml")
                        .HasColumnType("character varying(20000)")
                        .HasMaxLength(20000);

                    b.Property<DateTime>("Data")
                        .HasColumnType("timestamp without time zone");

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<int>("Sequencial")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FiscalEvento");
                });

            // Record of voided numbers for a model and series, from NumeroInicial to NumeroFinal,
            // with a required reason and XML. It references only a Lancamento, not a Fiscal
            // document.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("Motivo")
                        .IsRequired()
                        .HasColumnType("character varying(5000)")
                        .HasMaxLength(5000);

                    b.Property<int>("NumeroFinal")
                        .HasColumnType("integer");

                    b.Property<int>("NumeroInicial")
                        .HasColumnType("integer");

                    b.Property<int>("Serie")
                        .HasColumnType("integer");

                    b.Property<string>("Xml")
                        .IsRequired()
                        .HasColumnType("character varying(20000)")
                        .HasMaxLength(20000);

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FiscalInutilizacao");
                });

            // Fiscal operation nature: flags for which taxes apply, CFOP codes for each case,
            // PIS/COFINS CST, purpose, operation and tax type. Compra lines and Fiscal documents
            // require one and cascade from it, so deleting a natureza deletes those purchase lines
            // and documents.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<bool>("CalculaIcms")
                        .HasColumnType("boolean");

                    b.Property<bool>("CalculaIpi")
                        .HasColumnType("boolean");

                    b.Property<bool>("CalculaPisCofins")
                        .HasColumnType("boolean");

                    b.Property<bool>("CalculaSt")
                        .HasColumnType("boolean");

                    // The four fuel CFOP columns are optional unbounded text, while the other CFOP
                    // columns below are required four-character strings.
                    b.Property<string>("CfopCombustivelDE")
                        .HasColumnType("text");

                    b.Property<string>("CfopCombustivelDEFaturamentoDiferenteEntrega")
                        .HasColumnType("text");

                    b.Property<string>("CfopCombustivelFE")
                        .HasColumnType("text");

                    b.Property<string>("CfopCombustivelFEFaturamentoDiferenteEntrega")
                        .HasColumnType("text");

                    b.Property<string>("CfopEcfDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopEcfFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopIsentoDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopIsentoFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopNaoTributadoDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopNaoTributadoFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopServicoDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopServicoFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopStDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopStFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopTribPFDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopTribPFFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopTribPJFEComInsc")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("Cop")
                        .HasColumnType("text");

                    b.Property<int>("CstPisCofins")
                        .HasColumnType("integer");

                    b.Property<int>("Finalidade")
                        .HasColumnType("integer");

                    // Optional one-way link to a stock movement group; NULL means none. No delete
                    // behavior is set, so EF's default for optional relationships applies: tracked
                    // naturezas get this cleared when the group is deleted, while the database
                    // itself does not cascade and refuses the delete if untracked rows still point
                    // at the group.
                    b.Property<Guid?>("MovimentacaoEstoqueGrupoId")
                        .HasColumnType("uuid");

                    b.Property<string>("Natureza")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<int>("Operacao")
                        .HasColumnType("integer");

                    b.Property<bool>("PrecoCusto")
                        .HasColumnType("boolean");

                    b.Property<bool>("RelacionaNotaEcf")
                        .HasColumnType("boolean");

                    b.Property<int>("Tributo")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("MovimentacaoEstoqueGrupoId");

                    b.ToTable("FiscalNatureza");
                });

            // Payment line of a fiscal document: sequence, form of payment, value and amount
            // received. A card payment adds one FiscalPagamentoCartao row keyed by this Id.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<int>("FormaPagamento")
                        .HasColumnType("integer");

                    b.Property<decimal>("Recebido")
                        .HasColumnType("numeric");

                    // Byte sequence stored as smallint, so at most 256 distinct sequence values
                    // per document on the CLR side.
                    b.Property<byte>("Sequencia")
                        .HasColumnType("smallint");

                    b.Property<decimal>("Valor")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalPagamento");
                });

            // Card details of one payment, keyed by FiscalPagamentoId, so each payment has at most
            // one card row. The acquirer is required and cascades, so deleting an Adquirente
            // deletes these card details.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", b =>
                {
                    b.Property<Guid>("FiscalPagamentoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteId")
                        .HasColumnType("uuid");

                    b.Property<string>("NSU")
                        .HasColumnType("text");

                    b.Property<string>("NumeroAutorizacao")
                        .HasColumnType("text");

                    b.Property<int>("TipoIntegracao")
                        .HasColumnType("integer");

                    b.HasKey("FiscalPagamentoId");

                    b.HasIndex("AdquirenteId");

                    b.ToTable("FiscalPagamentoCartao");
                });

            // Links a fiscal document to a sale. FiscalId is a required many-side link; FiscalId1
            // is a second, optional link to Fiscal that backs the one-to-one DocumentoFiscalPedido
            // navigation.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    // Nullable Guid holding the one-to-one side; rows without that link keep NULL
                    // here.
                    b.Property<Guid?>("FiscalId1")
                        .HasColumnType("uuid");

                    b.Property<Guid>("VendaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    // The unique index enforces the one-to-one: a given Fiscal Id may appear in
                    // FiscalId1 on one FiscalPedido only. Many rows may keep NULL because
                    // PostgreSQL treats NULLs as distinct in unique indexes. FiscalId below has a
                    // plain index and repeats freely.
                    b.HasIndex("FiscalId1")
                        .IsUnique();

                    b.HasIndex("VendaId");

                    b.ToTable("FiscalPedido");
                });

            // Line of a fiscal document: product data copied into the line (NCM, CEST, barcode,
            // description, origin), quantities and prices, every tax base, rate and total, batch
            // and dates, and the estimated federal, state and municipal tax amounts. Fiscal and
            // Produto are required and cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalProduto", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaFCP")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaII")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsAproveitado")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsIss")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseCalculoIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseII")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BasePisCofins")
                        .HasColumnType("numeric");

                    b.Property<string>("Cest")
                        .HasColumnType("character varying(7)")
                        .HasMaxLength(7);

                    b.Property<string>("Cfop")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CodigoBarra")
                        .HasColumnType("character varying(14)")
                        .HasMaxLength(14);

                    b.Property<decimal>("CreditoIcmsAproveitado")
                        .HasColumnType("numeric");

                    b.Property<string>("CstIcms")
                        .IsRequired()
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    // Integer column with a max length of 2, so a CST like 01 is kept as 1, as
                    // with Produto's PIS/COFINS columns.
                    b.Property<int>("CstPisCofins")
                        .HasColumnType("integer")
                        .HasMaxLength(2);

                    b.Property<DateTime?>("DataFabricacao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime?>("DataValidade")
                        .HasColumnType("timestamp without time zone");

                    b.Property<decimal>("Desconto")
                        .HasColumnType("numeric");

                    b.Property<string>("Descricao")
                        .HasColumnType("character varying(500)")
                        .HasMaxLength(500);

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Frete")
                        .HasColumnType("numeric");

                    b.Property<decimal>("IvaSt")
                        .HasColumnType("numeric");

                    b.Property<string>("Lote")
                        .HasColumnType("character varying(60)")
                        .HasMaxLength(60);

                    b.Property<string>("Ncm")
                        .IsRequired()
                        .HasColumnType("character varying(8)")
                        .HasMaxLength(8);

                    b.Property<int>("OrigemMercadoria")
                        .HasColumnType("integer");

                    b.Property<decimal>("Outros")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Preco")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<decimal>("ReducaoBaseCalculoIcms")
                        .HasColumnType("numeric");

                    // Integer sequence of the line within its document; no unique index pairs it
                    // with FiscalId.
                    b.Property<int>("Sequencia")
                        .HasColumnType("integer");

                    b.Property<decimal>("TotalBruto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalFCP")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalII")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcmsIss")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalLiquido")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TributosEstadual")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TributosFederal")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TributosMunicipal")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("FiscalProduto");
                });

            // Reference from a fiscal document to a printer coupon, identified by the COO counter
            // and the ECF number, both integers.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<int>("Coo")
                        .HasColumnType("integer");

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<int>("NumeroEcf")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalReferenciaCupom");
                });

            // Reference from a fiscal document to another document by its required 44-character
            // access key.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("ChaveAcesso")
                        .IsRequired()
                        .HasColumnType("character varying(44)")
                        .HasMaxLength(44);

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalReferenciaNFe");
                });

            // Web service URLs per state, model, environment and sending mode. There is no key or
            // index over those four columns, so the database allows more than one row for the same
            // combination. Only the authorization, query, void, event, return and status URLs are
            // required.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalUrl", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<int>("Ambiente")
                        .HasColumnType("integer");

                    b.Property<int>("FormaEnvio")
                        .HasColumnType("integer");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("Uf")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("UrlDanfe")
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeAutorizacao")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeConsulta")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeInutilizacao")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeRecepcaoEvento")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeRetAutorizacao")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeStatusServico")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlQrcode")
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.HasKey("Id");

                    b.ToTable("FiscalUrl");
                });

            // Header of an imported tax-estimate table: key, source, state, version and validity
            // date. Its NCM rows cascade from it, so deleting a header deletes its rates.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Chave")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<DateTime>("DataValidade")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Fonte")
                        .IsRequired()
                        .HasColumnType("character varying(60)")
                        .HasMaxLength(60);

                    b.Property<string>("Uf")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("Versao")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("IBPTax");
                });

            // Tax-estimate rates per NCM: federal national, federal imported, state and municipal
            // rates under one IBPTax header. The Guid key is generated by EF on add, as with
            // ProdutoEstoque.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaEstadual")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaFederalImportado")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaFederalNacional")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaMunicipal")
                        .HasColumnType("numeric");

                    b.Property<Guid>("IBPTaxId")
                        .HasColumnType("uuid");

                    // Required NCM up to ten characters; only IBPTaxId is indexed, so lookups by
                    // NCM scan the table.
                    b.Property<string>("NCM")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.HasIndex("IBPTaxId");

                    b.ToTable("IBPTaxNcm");
                });

            // One LMC page of a book: movement date, page number, opening and closing flags, cash
            // and term prices and sales total. Entries, readings and tank stock rows hang off it
            // and cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.Lmc", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataMovimento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<bool>("Fechamento")
                        .HasColumnType("boolean");

                    b.Property<int>("Folha")
                        .HasColumnType("integer");

                    b.Property<bool>("Inicial")
                        .HasColumnType("boolean");

                    b.Property<Guid>("LmcLivroId")
                        .HasColumnType("uuid");

                    b.Property<string>("Observacao")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<decimal>("PrecoPrazo")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoVista")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalVenda")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("LmcLivroId");

                    b.ToTable("Lmc");
                });

            // Join table between purchases and LMC pages with no columns of its own.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcEntrada", b =>
                {
                    b.Property<Guid>("CompraId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LmcId")
                        .HasColumnType("uuid");

                    // The composite key (CompraId, LmcId) lets a purchase be linked to a page only
                    // once, while it may still appear on several pages and a page may list several
                    // purchases.
                    b.HasKey("CompraId", "LmcId");

                    b.HasIndex("LmcId");

                    b.ToTable("LmcEntrada");
                });

            // Per-nozzle reading on an LMC page: meter reading, liters and calibration, also tied
            // to the tank. Deleting the page, nozzle or tank deletes the reading.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcLeitura", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Afericao")
                        .HasColumnType("numeric");

                    b.Property<Guid>("BicoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Leitura")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Litros")
                        .HasColumnType("numeric");

                    b.Property<Guid>("LmcId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("TanqueId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("BicoId");

                    b.HasIndex("LmcId");

                    b.HasIndex("TanqueId");

                    b.ToTable("LmcLeitura");
                });

            // LMC book for one company and one product, with book number, periodicity and
            // capacity; pages cascade from it.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcLivro", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Capacidade")
                        .HasColumnType("numeric");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<int>("NumeroLivro")
                        .HasColumnType("integer");

                    b.Property<int>("Periodicidade")
                        .HasColumnType("integer");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("LmcLivro");
                });

            // Opening and closing stock of one tank on one LMC page; no unique index stops two
            // rows for the same tank and page.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcTanqueEstoque", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("EstoqueFinal")
                        .HasColumnType("numeric");

                    b.Property<decimal>("EstoqueInicial")
                        .HasColumnType("numeric");

                    b.Property<Guid>("LmcId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("TanqueId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("LmcId");

                    b.HasIndex("TanqueId");

                    b.ToTable("LmcTanqueEstoque");
                });

            // One batch sent to an external tax classification service, with counts sent and
            // returned and a transaction code. Its Lancamento is required and cascades.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvio", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<int>("QuantidadeEnvio")
                        .HasColumnType("integer");

                    b.Property<int>("QuantidadeRetorno")
                        .HasColumnType("integer");

                    b.Property<int>("TransacaoWebService")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("ImendesEnvio");
                });

            // A product included in a batch; deleting either the batch or the product deletes the
            // row and its returned data.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProduto", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ImendesEnvioId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("ImendesEnvioId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ImendesEnvioProduto");
                });

            // Data returned for one product in a batch, keyed by ImendesEnvioProdutoId, so each
            // sent product has at most one return row: NCM, CEST, CFOPs, CSTs, rates, reductions,
            // bases and PDV symbol. Only Ncm is required among the strings.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProdutoRetorno", b =>
                {
                    b.Property<Guid>("ImendesEnvioProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsPDV")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIpi")
                        .HasColumnType("numeric");

                    b.Property<string>("Cest")
                        .HasColumnType("character varying(7)")
                        .HasMaxLength(7);

                    b.Property<string>("CfopCompra")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopVenda")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CodigoAnp")
                        .HasColumnType("character varying(9)")
                        .HasMaxLength(9);

                    b.Property<string>("Csosn")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("Cst")
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<string>("CstIpi")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("CstPisCofinsEntrada")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("CstPisCofinsSaida")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    // Required byte base mode, while ModBcSt below is nullable and stores NULL
                    // when no value came back.
                    b.Property<byte>("ModBc")
                        .HasColumnType("smallint");

                    b.Property<byte?>("ModBcSt")
                        .HasColumnType("smallint");

                    b.Property<decimal>("Mvast")
                        .HasColumnType("numeric");

                    b.Property<string>("Ncm")
                        .IsRequired()
                        .HasColumnType("character varying(8)")
                        .HasMaxLength(8);

                    b.Property<decimal>("PautaSt")
                        .HasColumnType("numeric");

                    b.Property<string>("PisCofinsNatureza")
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<decimal>("ReducaoIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("ReducaoIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<string>("SimbPdv")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.HasKey("ImendesEnvioProdutoId");

                    b.ToTable("ImendesEnvioProdutoRetorno");
                });

            // Per-company status keyed by EmpresaId, so there is at most one row per company:
            // pending date, last send date and pending counts by barcode and internal code.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesStatus", b =>
                {
                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    // Nullable: NULL when there is no pending date, unlike DataUltimoEnvio, which
                    // is always stored.
                    b.Property<DateTime?>("DataPendente")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime>("DataUltimoEnvio")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("QuantidadePendenteCodigoBarra")
                        .HasColumnType("integer");

                    b.Property<int>("QuantidadePendenteCodigoInterno")
                        .HasColumnType("integer");

                    b.HasKey("EmpresaId");

                    b.ToTable("ImendesStatus");
                });

            // Shared posting record: every operation hangs from a Lancamento that names company,
            // user and date. Purchases, sales, fiscal documents and events, cash sessions, stock
            // movements, tabs and financial records require one and cascade, so deleting a
            // lancamento deletes all of them and what hangs from them.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataLancamento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<Guid>("UsuarioId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    // The only index here not on a key or foreign key column; it serves filtering
                    // or ordering lancamentos by date.
                    b.HasIndex("DataLancamento");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("UsuarioId");

                    b.ToTable("Lancamento");
                });

            // Stock movement with operation type and observation, tied to a Lancamento and to a
            // required group; product lines hang off it in the MovimentacaoEstoqueProduto table.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    // Required group link; the relationship further down calls its navigation
                    // MovimentacaoGrupo, while FiscalNatureza reaches the same group table through
                    // a different, optional column.
                    b.Property<Guid>("MovimentacaoGrupoId")
                        .HasColumnType("uuid");

                    b.Property<string>("Observacao")
                        .HasColumnType("character varying(5000)")
                        .HasMaxLength(5000);

                    b.Property<int>("Operacao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("MovimentacaoGrupoId");

                    b.ToTable("MovimentacaoEstoque");
                });

            // Stock movement group with a required name. It is principal for movements (required,
            // cascading) and for FiscalNatureza (optional, not cascading).
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("MovimentacaoEstoqueGrupo");
                });

            // Product line of a stock movement with quantity, price and total, stored in the table
            // MovimentacaoEstoqueProduto rather than one named after the entity.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoProduto", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("MovimentacaoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Preco")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Total")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("MovimentacaoId");

                    b.HasIndex("ProdutoId");

                    // Raw SQL must use this table name; the entity name MovimentacaoProduto does
                    // not appear in the database.
                    b.ToTable("MovimentacaoEstoqueProduto");
                });

            // A tab identified by a required label up to 100 characters and created under a
            // Lancamento; items and operations cascade from it.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("Comanda");
                });

            // Product and quantity currently on a tab; deleting the tab or the product deletes the
            // item.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaItem", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ComandaId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("ComandaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ComandaItem");
                });

            // An operation performed on a tab, with its type and its own Lancamento; the products
            // it moved are ComandaOperacaoItem rows.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ComandaId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<int>("Operacao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("ComandaId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("ComandaOperacao");
                });

            // Product and quantity moved by one tab operation; the table name ComandaOperacaItem
            // differs from the entity name.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ComandaOperacaoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("ComandaOperacaoId");

                    b.HasIndex("ProdutoId");

                    // Raw SQL must use ComandaOperacaItem exactly as written here.
                    b.ToTable("ComandaOperacaItem");
                });

            // Sale header: customer, employee, Lancamento, optional Financeiro, coupon and
            // product, discount and net totals. Items, vehicle data and fiscal order links hang
            // off it and cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ClienteId")
                        .HasColumnType("uuid");

                    b.Property<string>("Cupom")
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    // Nullable: a sale without a financial entry stores NULL, and the link below
                    // sets no cascade.
                    b.Property<Guid?>("FinanceiroId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FuncionarioId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("TotalDesconto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalLiquido")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalProdutos")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("ClienteId");

                    b.HasIndex("FinanceiroId");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("Venda");
                });

            // Sale line: product, quantity, price, gross, discount and net totals, PIS/COFINS CST,
            // ICMS rate, tax type and an optional employee. A fueling link may be attached through
            // VendaItemAbastecimento.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Database default 0m matches the CLR default, so an unset rate and an
                    // explicit 0 both store 0.
                    b.Property<decimal>("AliquotaIcms")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("numeric")
                        .HasDefaultValue(0m);

                    b.Property<Guid?>("FuncionarioId")
                        .HasColumnType("uuid");

                    b.Property<string>("PisCofinsCst")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<decimal>("Preco")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalBruto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalDesconto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalLiquido")
                        .HasColumnType("numeric");

                    // Default 1 with ValueGeneratedOnAdd: a line inserted with Tributo 0 is stored
                    // as 1; only a later update can hold 0.
                    b.Property<int>("Tributo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.Property<Guid>("VendaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("ProdutoId");

                    b.HasIndex("VendaId");

                    b.ToTable("VendaItem");
                });

            // Links a sale line to the fueling it sold, keyed by VendaItemId so each line has at
            // most one fueling. The FilaAbastecimentoId index is not unique, so the schema lets
            // one fueling back several lines.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.Property<Guid>("VendaItemId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FilaAbastecimentoId")
                        .HasColumnType("uuid");

                    b.HasKey("VendaItemId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("VendaItemAbastecimento");
                });

            // Vehicle data of a sale (plate, mileage, driver, inventory), keyed by VendaId so each
            // sale has at most one row.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    b.Property<Guid>("VendaId")
                        .HasColumnType("uuid");

                    b.Property<string>("Inventario")
                        .HasColumnType("text");

                    // long maps to bigint, so mileage is not capped at the int range.
                    b.Property<long>("Km")
                        .HasColumnType("bigint");

                    b.Property<string>("Motorista")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Placa")
                        .HasColumnType("text");

                    b.HasKey("VendaId");

                    b.ToTable("VendaVeiculo");
                });

            // Card acquirer configured for one company and linked to a required supplier; brands,
            // payment devices and fiscal card payments cascade from it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<Guid>("FornecedorId")
                        .HasColumnType("uuid");

                    b.Property<string>("Identificacao")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<string>("NomeRede")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FornecedorId");

                    b.ToTable("Adquirente");
                });

            // Join between an acquirer and a card brand with a Guid key generated on add. There is
            // no unique index on the pair, so the same brand can be linked to the same acquirer
            // twice; its plans cascade from it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteId")
                        .HasColumnType("uuid");

                    b.Property<byte>("CartaoBandeiraId")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteId");

                    b.HasIndex("CartaoBandeiraId");

                    b.ToTable("AdquirenteBandeira");
                });

            // Plan of an acquirer brand: installment count as a byte, card type and commission
            // rate.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteBandeiraId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Comissao")
                        .HasColumnType("numeric");

                    b.Property<byte>("Parcelas")
                        .HasColumnType("smallint");

                    b.Property<int>("TipoCartao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteBandeiraId");

                    b.ToTable("AdquirenteBandeiraPlano");
                });

            // Payment device of an acquirer with a required description up to ten characters,
            // serial number and integration type.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteId")
                        .HasColumnType("uuid");

                    // Database default true on a bool: a new device with Ativo false is inserted
                    // without the column and stored as true, as with Compra.AtualizaEstoque.
                    b.Property<bool>("Ativo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(true);

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<string>("NumeroSerie")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<int>("TipoIntegracao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteId");

                    b.ToTable("AdquirenteMeio");
                });

            // Card brand keyed by a byte the application supplies, with a code for documents, an
            // optional reconciler code and a required name.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", b =>
                {
                    b.Property<byte>("Id")
                        .HasColumnType("smallint");

                    b.Property<int>("CodigoBandeiraNota")
                        .HasColumnType("integer");

                    b.Property<string>("CodigoConciliador")
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<string>("NomeBandeira")
                        .IsRequired()
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("CartaoBandeira");
                });

            // Account group tree: ContaGrupoPaiId points to the parent row of the same table and
            // is NULL for top-level groups. Financial values and flows require a group and cascade
            // from it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Default true on a bool, so false at insert becomes true, as with
                    // AdquirenteMeio.Ativo.
                    b.Property<bool>("Ativo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(true);

                    b.Property<string>("ContaContabil")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<Guid?>("ContaGrupoPaiId")
                        .HasColumnType("uuid");

                    b.Property<int>("Nivel")
                        .HasColumnType("integer");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<int>("Ordem")
                        .HasColumnType("integer");

                    b.Property<int>("TipoContabil")
                        .HasColumnType("integer");

                    b.Property<int>("TipoGrupo")
                        .HasColumnType("integer");

                    // Required single-character operation type; longer values are rejected by
                    // varchar(1).
                    b.Property<string>("TipoOperacao")
                        .IsRequired()
                        .HasColumnType("character varying(1)")
                        .HasMaxLength(1);

                    b.Property<bool>("VisualizaMovimento")
                        .HasColumnType("boolean");

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoPaiId");

                    b.ToTable("ContaGrupo");
                });

            // Financial entry header: company, Lancamento, Pessoa, account, date, document and
            // history. Its values cascade, and a CaixaFinanceiro row may link it to one cash
            // session.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<int>("Conta")
                        .HasColumnType("integer");

                    b.Property<DateTime>("DataLancamento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Documento")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    // Default false equals the CLR default, so the database default changes
                    // nothing on insert.
                    b.Property<bool>("Eliminado")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false);

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<string>("Historico")
                        .IsRequired()
                        .HasColumnType("character varying(200)")
                        .HasMaxLength(200);

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("PessoaId");

                    b.ToTable("Financeiro");
                });

            // One value or installment of a financial entry: number, due date, amount, balance,
            // kind and account group. Alterations, card data, cheque, duplicata, flow, history,
            // interest and observation rows hang off it and cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<int>("ContaEspecie")
                        .HasColumnType("integer");

                    b.Property<Guid>("ContaGrupoId")
                        .HasColumnType("uuid");

                    // Byte ContaId stored as smallint; no relationship for it is set up in this
                    // model.
                    b.Property<byte>("ContaId")
                        .HasColumnType("smallint");

                    b.Property<DateTime>("DataVencimento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<Guid>("FinanceiroId")
                        .HasColumnType("uuid");

                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasColumnType("character varying(5)")
                        .HasMaxLength(5);

                    b.Property<decimal>("Saldo")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Valor")
                        .HasColumnType("numeric");

                    // Default 1 with ValueGeneratedOnAdd: a value inserted with ValorEspecie 0 is
                    // stored as 1.
                    b.Property<int>("ValorEspecie")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroId");

                    b.ToTable("FinanceiroValor");
                });

            // Change of a value's amount, keyed by the Lancamento that made it, so each lancamento
            // records at most one alteration; it stores the previous and current amounts.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
                {
                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("ValorAnterior")
                        .HasColumnType("numeric");

                    b.Property<decimal>("ValorAtual")
                        .HasColumnType("numeric");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FinanceiroValorId");

                    b.ToTable("FinanceiroValorAlteracao");
                });

            // Card transaction of a financial value: device, brand, authorization, NSU, queue id,
            // order, installment label, TEF flag and card type. The Guid key is generated on add,
            // and device, brand and value are required and cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteMeioId")
                        .HasColumnType("uuid");

                    b.Property<byte>("CartaoBandeiraId")
                        .HasColumnType("smallint");

                    b.Property<string>("CodigoAutorizacao")
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    b.Property<DateTime>("DataTransacao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<string>("IdFila")
                        .IsRequired()
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Nsu")
                        .IsRequired()
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    b.Property<byte>("Ordem")
                        .HasColumnType("smallint");

                    b.Property<string>("Parcela")
                        .IsRequired()
                        .HasColumnType("character varying(5)")
                        .HasMaxLength(5);

                    b.Property<bool>("Tef")
                        .HasColumnType("boolean");

                    b.Property<int>("TipoCartao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteMeioId");

                    b.HasIndex("CartaoBandeiraId");

                    b.HasIndex("FinanceiroValorId");

                    b.ToTable("FinanceiroValorCartao");
                });

            // Cheque data of a financial value, keyed by FinanceiroValorId so a value has at most
            // one cheque: bank, number, issuer, status, returned flag, the cash session it
            // entered, and a CPF/CNPJ value in the Documento column.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<string>("Banco")
                        .IsRequired()
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<Guid>("CaixaAberturaId")
                        .HasColumnType("uuid");

                    b.Property<bool>("Devolvido")
                        .HasColumnType("boolean");

                    b.Property<string>("Emitente")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<int>("Status")
                        .HasColumnType("integer");

                    b.HasKey("FinanceiroValorId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("FinanceiroValorCheque");
                });

            // Transfer of a cheque recorded under a Lancamento; a cheque can have many transfers.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorChequeTransferencia", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FinanceiroValorChequeId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("FinanceiroValorChequeId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FinanceiroValorChequeTransferencia");
                });

            // Holds only the key, so the presence of a row marks its FinanceiroValor as a
            // duplicata; deleting the value deletes the mark.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorDuplicata");
                });

            // Flow movement of a financial value into an account group, with its amount and
            // Lancamento; all three links cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ContaGrupoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Valor")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroValorId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FinanceiroValorFluxo");
                });

            // Single history row per value, keyed by FinanceiroValorId, with an operation date and
            // amount.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataOperacao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<decimal>("Valor")
                        .HasColumnType("numeric");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorHistorico");
                });

            // Single interest date per value, keyed by FinanceiroValorId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataJuro")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorJuro");
                });

            // Single required observation of up to 500 characters per value, keyed by
            // FinanceiroValorId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<string>("Observacao")
                        .IsRequired()
                        .HasColumnType("character varying(500)")
                        .HasMaxLength(500);

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorObservacao");
                });

            // Relationship pass: each block reopens an entity declared above and adds only its
            // foreign keys and owned types. Cascade with IsRequired means the foreign key is NOT
            // NULL and PostgreSQL deletes these rows when the principal row is deleted, even rows
            // EF never loaded.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("BackupArquivoXmls")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a Pessoa deletes its Cliente rows, and through Venda.ClienteId the sales of
            // those customers as well.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Clientes")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Empresa both depends on a Pessoa, cascading, and owns the mail server settings
            // stored in its own table.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Empresas")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Owned value stored in the Empresa table: its key EmpresaId maps to the
                    // owner's Id column, and its columns take EF's default names, built from
                    // navigation and property, such as ServidorEmail_Email, since none is renamed.
                    // It has no table or key of its own.
                    b.OwnsOne("DRAMEREL.Domain.Core.ValueObjects.ConfiguracaoServidorEmail", "ServidorEmail", b1 =>
                        {
                            b1.Property<byte>("EmpresaId")
                                .HasColumnType("smallint");

                            b1.Property<string>("Email")
                                .HasColumnType("character varying(150)")
                                .HasMaxLength(150);

                            b1.Property<int>("Porta")
                                .HasColumnType("integer");

                            b1.Property<bool>("RequerConexaoSeguraSslTls")
                                .HasColumnType("boolean");

                            b1.Property<string>("Senha")
                                .HasColumnType("character varying(150)")
                                .HasMaxLength(150);

                            b1.Property<string>("ServidorSmtp")
                                .HasColumnType("character varying(150)")
                                .HasMaxLength(150);

                            b1.Property<string>("Usuario")
                                .HasColumnType("character varying(150)")
                                .HasMaxLength(150);

                            b1.HasKey("EmpresaId");

                            b1.ToTable("Empresa");

                            // Ties the owned value to its owner by the shared key, so it is read
                            // and deleted together with the Empresa row.
                            b1.WithOwner()
                                .HasForeignKey("EmpresaId");
                        });
                });

            // Supplier depends on Pessoa and cascades, and deleting a supplier cascades to its
            // acquirers and product codes, while its optional products are left in place.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Fornecedores")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a Pessoa that is an employee deletes the Funcionario, then its user
            // accounts, their lancamentos and all records under those.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Funcionarios")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Optional city link with no delete behavior set: deleting a city clears CidadeId on
            // tracked people, while the database refuses the delete if untracked people still
            // reference it.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                        .WithMany("Pessoas")
                        .HasForeignKey("CidadeId");

                    // CPF/CNPJ value owned by Pessoa and stored in its table; HasColumnName gives
                    // the column the plain name Documento instead of EF's default
                    // CpfCnpj_Documento. Fourteen characters fit a CNPJ written without
                    // punctuation.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                        {
                            b1.Property<Guid>("PessoaId")
                                .HasColumnType("uuid");

                            b1.Property<string>("Documento")
                                .HasColumnType("character varying(14)")
                                .HasMaxLength(14)
                                .HasColumnName("Documento");

                            b1.HasKey("PessoaId");

                            b1.ToTable("Pessoa");

                            // The owned key PessoaId is the Pessoa key itself, so each person has
                            // at most one document value.
                            b1.WithOwner()
                                .HasForeignKey("PessoaId");
                        });
                });

            // Product relationships: supplier optional, group, brand and unit required with
            // cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
                    // No cascade set on this optional link, so deleting a supplier leaves products
                    // in place with the link cleared on tracked rows, and the database blocks the
                    // delete while untracked products still point to it.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("Produtos")
                        .HasForeignKey("FornecedorId");

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", "ProdutoGrupo")
                        .WithMany("Produtos")
                        .HasForeignKey("ProdutoGrupoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", "ProdutoMarca")
                        .WithMany("Produtos")
                        .HasForeignKey("ProdutoMarcaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Unidade", "Unidade")
                        .WithMany("Produtos")
                        .HasForeignKey("UnidadeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Stock rows cascade from both company and product, so deleting either removes them.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estoques")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("Estoques")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Chain: deleting a Funcionario deletes its Usuario rows, which deletes their
            // Lancamento rows, which deletes sales, purchases, fiscal documents and financial
            // records recorded under them.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Usuarios")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Cash session opening depends on company, employee and lancamento, all cascading.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // One-to-one links must name the dependent type in HasForeignKey because either side
            // could hold the key; here CaixaFechamento holds CaixaAberturaId.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithOne("CaixaFechamento")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // WithMany() with no name: Lancamento has no collection of closings, the link
                    // is navigable only from the closing.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany()
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Two cascade paths reach these readings: deleting a nozzle or a closing deletes them.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                        .WithMany("CaixaFechamentoLeituras")
                        .HasForeignKey("BicoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaFechamento")
                        .WithMany("CaixaFechamentoLeituras")
                        .HasForeignKey("CaixaFechamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // A cash session collects many CaixaFinanceiro rows, while each Financeiro maps to at
            // most one through the shared key FinanceiroId.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("CaixaFinanceiros")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithOne("CaixaFinanceiro")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", "FinanceiroId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Afericao cascades from both its fueling queue entry and its Lancamento, whose key it
            // shares.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany("Afericoes")
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Afericoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a pump deletes its nozzles and everything that cascades from them.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bomba", "Bomba")
                        .WithMany("Bicos")
                        .HasForeignKey("BombaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a tank deletes its pumps, so the whole pump, nozzle and fueling chain goes
            // with it.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("Bombas")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Fueling entries cascade from nozzle and company; the employee link is optional.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("BicoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // No delete behavior set on this optional link, so the database does not
                    // cascade and deleting an employee still referenced here by untracked rows is
                    // refused.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("FuncionarioId");
                });

            // Both links are one-way (WithMany() with no collection) yet required and cascading:
            // deleting a company or a product deletes its tanks.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany()
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Daily tank readings cascade from the tank.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("TanqueLeituraDiarias")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Stations cascade from the company.
            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estacoes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // A purchase requires a company, a lancamento and a supplier Pessoa, and cascades from
            // each.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Compras")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Compras")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Compras")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a FiscalNatureza deletes every purchase line that uses it, along with their
            // tank splits.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                        .WithMany("CompraProdutos")
                        .HasForeignKey("CompraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", "FiscalNatureza")
                        .WithMany("CompraProdutos")
                        .HasForeignKey("FiscalNaturezaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("CompraProdutos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Both supplier and product deletions remove the supplier codes linked to them.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoFornecedorCodigo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("CompraProdutoFornecedorCodigos")
                        .HasForeignKey("FornecedorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("CompraProdutoFornecedorCodigos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The CompraProduto side exposes these rows as its Tanques collection.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoTanque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", "CompraProduto")
                        .WithMany("Tanques")
                        .HasForeignKey("CompraProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("CompraProdutoTanques")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // One-to-one through the shared key CompraId, cascading from the purchase.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                        .WithOne("CompraTransporte")
                        .HasForeignKey("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", "CompraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // A fiscal document requires company, natureza, lancamento and Pessoa; deleting any of
            // them deletes the document and everything under it.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Fiscais")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", "FiscalNatureza")
                        .WithMany("Fiscais")
                        .HasForeignKey("FiscalNaturezaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Fiscais")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Fiscais")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Owned CPF/CNPJ on the fiscal document, stored in the Fiscal table's own
                    // Documento column through the same HasColumnName as on Pessoa; the owned key
                    // FiscalId is the document's Id.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<Guid>("FiscalId")
                                .HasColumnType("uuid");

                            b1.Property<string>("Documento")
                                .HasColumnType("character varying(14)")
                                .HasMaxLength(14)
                                .HasColumnName("Documento");

                            b1.HasKey("FiscalId");

                            b1.ToTable("Fiscal");

                            b1.WithOwner()
                                .HasForeignKey("FiscalId");
                        });
                });

            // The Fiscal side lists these as FiscalChavesAcesso.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalChavesAcesso")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Events cascade from both the document and their own lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalEventos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FiscalEventos")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Void records cascade only from their lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FiscalInutilizacoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Optional one-way link to a stock movement group, with EF's default for optional
            // relationships.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoEstoqueGrupo")
                        .WithMany()
                        .HasForeignKey("MovimentacaoEstoqueGrupoId");
                });

            // Payments cascade from the document; their card rows follow through the one-to-one
            // below.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("Pagamentos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Card payment depends on an acquirer and, through the shared key, on one payment;
            // both cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("FiscalPagamentoCartoes")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", "FiscalPagamento")
                        .WithOne("FiscalPagamentoCartao")
                        .HasForeignKey("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", "FiscalPagamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The order link depends on the document through FiscalId and on the sale through
            // VendaId, both cascading.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Second link to Fiscal with no navigation on this side (null name), only
                    // DocumentoFiscalPedido on Fiscal. It is optional through the nullable
                    // FiscalId1 and sets no delete behavior, so it does not cascade the way the
                    // FiscalId link does.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", null)
                        .WithOne("DocumentoFiscalPedido")
                        .HasForeignKey("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", "FiscalId1");

                    // Deleting a sale deletes its order links to fiscal documents.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("VendaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Fiscal lines cascade from the document and from the product; the Fiscal side names
            // its collection Produtos.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalProduto", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("Produtos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("FiscalProdutos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Coupon references cascade from the document.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("ReferenciasCupom")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // NFe references cascade from the document.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("ReferenciasNFe")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // NCM rates cascade from their IBPTax header.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", "IBPTax")
                        .WithMany("IBPTaxNcms")
                        .HasForeignKey("IBPTaxId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The navigation on Lmc is named Livro while the column is LmcLivroId.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.Lmc", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleLmc.Entities.LmcLivro", "Livro")
                        .WithMany("Lmcs")
                        .HasForeignKey("LmcLivroId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Join rows cascade from both the purchase and the LMC page.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcEntrada", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                        .WithMany("LmcEntradas")
                        .HasForeignKey("CompraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.ControleLmc.Entities.Lmc", "Lmc")
                        .WithMany("Entradas")
                        .HasForeignKey("LmcId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Readings cascade from nozzle, page and tank, so any of the three deletions removes
            // them.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcLeitura", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                        .WithMany("LmcLeituras")
                        .HasForeignKey("BicoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.ControleLmc.Entities.Lmc", "Lmc")
                        .WithMany("Leituras")
                        .HasForeignKey("LmcId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("LmcLeituras")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a company or a product deletes its LMC books, their pages and everything on
            // them.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcLivro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("LmcLivros")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("LmcLivros")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The Lmc side names this collection EstoqueTanques.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcTanqueEstoque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleLmc.Entities.Lmc", "Lmc")
                        .WithMany("EstoqueTanques")
                        .HasForeignKey("LmcId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("LmcTanqueEstoques")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Batches cascade from their lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvio", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("ImendesEnvios")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Batch products cascade from the batch and from the product.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProduto", b =>
                {
                    b.HasOne("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvio", "ImendesEnvio")
                        .WithMany("ImendesEnvioProdutos")
                        .HasForeignKey("ImendesEnvioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("ImendesEnvioProdutos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // One-to-one through the shared key ImendesEnvioProdutoId.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProdutoRetorno", b =>
                {
                    b.HasOne("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProduto", "ImendesEnvioProduto")
                        .WithOne("ImendesEnvioProdutoRetorno")
                        .HasForeignKey("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProdutoRetorno", "ImendesEnvioProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // One-to-one with Empresa through EmpresaId as key, so the Empresa side holds a single
            // ImendesStatus rather than a collection.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesStatus", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithOne("ImendesStatus")
                        .HasForeignKey("DRAMEREL.Domain.GestorTributario.Entities.ImendesStatus", "EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Lancamento depends on company and user; deleting either deletes every lancamento
            // recorded under it.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Lancamentos")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Usuario", "Usuario")
                        .WithMany("Lancamentos")
                        .HasForeignKey("UsuarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Movements cascade from their lancamento and their group.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("MovimentacoesEstoque")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a group deletes its movements and their product lines, while
                    // FiscalNatureza rows pointing at the same group are not cascaded.
                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoGrupo")
                        .WithMany("MovimentacoesEstoque")
                        .HasForeignKey("MovimentacaoGrupoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The MovimentacaoEstoque side calls this collection Produtos; Produto names its own
            // side MovimentacoesProduto.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoProduto", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", "Movimentacao")
                        .WithMany("Produtos")
                        .HasForeignKey("MovimentacaoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("MovimentacoesProduto")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Tabs cascade from their lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Comandas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Tab items cascade from the tab and the product.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaItem", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Comanda", "Comanda")
                        .WithMany("ComandaItens")
                        .HasForeignKey("ComandaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("ComandaItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Tab operations cascade from the tab and from their own lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Comanda", "Comanda")
                        .WithMany("ComandaOperacoes")
                        .HasForeignKey("ComandaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("ComandaOperacoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Operation items cascade from the operation and the product; the operation side calls
            // them Itens.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", "ComandaOperacao")
                        .WithMany("Itens")
                        .HasForeignKey("ComandaOperacaoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("ComandaOperacaoItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Sale relationships: customer, employee and lancamento required and cascading;
            // financial entry optional.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    // One-way and cascading: Cliente has no collection of sales, yet deleting a
                    // customer deletes its sales.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                        .WithMany()
                        .HasForeignKey("ClienteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Optional one-way link to Financeiro with EF's default for optional
                    // relationships, so deleting a financial entry does not cascade to the sale.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithMany()
                        .HasForeignKey("FinanceiroId");

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Vendas")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Vendas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Sale lines: product and sale required and cascading, employee optional.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    // No cascade on this optional employee link.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("VendaItens")
                        .HasForeignKey("FuncionarioId");

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("VendaItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithMany("VendaItens")
                        .HasForeignKey("VendaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Fueling link cascades from the fueling entry and, one-to-one, from the sale line.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany("VendaItemAbastecimentos")
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.VendaItem", "VendaItem")
                        .WithOne("VendaItemAbastecimento")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", "VendaItemId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The Venda side reaches this row through its Veiculo navigation.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithOne("Veiculo")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", "VendaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Acquirers cascade from company and supplier.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Adquirentes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("Adquirentes")
                        .HasForeignKey("FornecedorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Brand links cascade from the acquirer and the card brand.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("Bandeiras")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", "CartaoBandeira")
                        .WithMany("AdquirenteBandeiras")
                        .HasForeignKey("CartaoBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Plans cascade from their acquirer-brand link.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", "AdquirenteBandeira")
                        .WithMany("Planos")
                        .HasForeignKey("AdquirenteBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The acquirer side calls its devices MeiosPagamento.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("MeiosPagamento")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Self-reference: each group optionally points to a parent of the same table, and the
            // parent lists its children as ContaGrupoFilhos. No delete behavior is set, so
            // deleting a parent does not cascade to its children.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupoPai")
                        .WithMany("ContaGrupoFilhos")
                        .HasForeignKey("ContaGrupoPaiId");
                });

            // Financeiro cascades from company (one-way), lancamento and Pessoa.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Financeiros")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Financeiros")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting an account group deletes every financial value filed under it, and every
            // row that cascades from those values.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupo")
                        .WithMany("FinanceiroValores")
                        .HasForeignKey("ContaGrupoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithMany("FinanceiroValores")
                        .HasForeignKey("FinanceiroId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Alterations cascade from the value and from their lancamento, whose key they share.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorAlteracoes")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorAlteracoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Card rows cascade from device, brand and value.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", "AdquirenteMeio")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("AdquirenteMeioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", "CartaoBandeira")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("CartaoBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Cheque cascades from the cash session it entered and, one-to-one, from its financial
            // value.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("FinanceiroValorCheques")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorCheque")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Owned CPF/CNPJ stored in FinanceiroValorCheque's own Documento column
                    // through the same renaming as on Pessoa.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            // EF builds the owned key name from the owner type and its key,
                            // FinanceiroValorCheque plus FinanceiroValorId; it maps onto the
                            // owner's key column, not a separate one.
                            b1.Property<Guid>("FinanceiroValorChequeFinanceiroValorId")
                                .HasColumnType("uuid");

                            b1.Property<string>("Documento")
                                .HasColumnType("character varying(14)")
                                .HasMaxLength(14)
                                .HasColumnName("Documento");

                            b1.HasKey("FinanceiroValorChequeFinanceiroValorId");

                            b1.ToTable("FinanceiroValorCheque");

                            b1.WithOwner()
                                .HasForeignKey("FinanceiroValorChequeFinanceiroValorId");
                        });
                });

            // Transfers cascade from the cheque and from their lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorChequeTransferencia", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorCheque")
                        .WithMany("FinanceiroValorChequeTransferencias")
                        .HasForeignKey("FinanceiroValorChequeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorChequeTransferencias")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // One-to-one marker row through the shared key FinanceiroValorId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorDuplicata")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Flows cascade from account group, value and lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupo")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("ContaGrupoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // One-to-one history through the shared key.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorHistorico")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // One-to-one interest date through the shared key.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorJuro")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The FinanceiroValor side reaches this row through its Observacao navigation, and the
            // row is deleted with its value.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("Observacao")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
#pragma warning restore 612, 618
        }
    }
}
