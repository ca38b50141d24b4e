/*
 * Describes, for Entity Framework Core with the Npgsql PostgreSQL provider, the whole relational
 * model that the database matches once the SegurancaLimiteVendaECarencia migration has been
 * applied. BuildTargetModel makes two passes over one ModelBuilder. The first pass declares each
 * entity's columns, PostgreSQL column types, lengths, defaults, keys, indexes and table name. The
 * second pass reopens the same entities by name and adds foreign keys, delete behaviours and owned
 * value objects. Entities are named by full type-name strings, so no domain class is referenced
 * here, and EF only reads this model; the method issues no SQL itself.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class SegurancaLimiteVendaECarencia : Migration
    {
        /// <summary>
        /// EF Core calls this override when it needs the migration's target model. The ModelBuilder
        /// it is handed is built with an empty convention set, so nothing is inferred. That is why
        /// every column type, maximum length, key and index is spelled out below, and why leaving
        /// one out would make EF believe the schema lacks it. Editing a setting here changes only
        /// what EF thinks the database looks like, not the database itself.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Stores whole XML files keyed by ChaveAcesso, a string of at most 44 characters. As
            // the primary key the column cannot be null even though it is not marked IsRequired,
            // and a second file with the same ChaveAcesso is rejected by the key. ConteudoXml is
            // required unbounded text, so a document of any size fits.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
                {
                    b.Property<string>("ChaveAcesso")
                        .HasColumnType("character varying(44)")
                        .HasMaxLength(44);

                    b.Property<string>("ConteudoXml")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<DateTime>("DataArquivo")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("EmissaoXml")
                        .HasColumnType("integer");

                    // EmpresaId is a CLR byte held in smallint because PostgreSQL has no one-byte
                    // integer type; the byte limits values to 0 through 255. The same pairing is
                    // used for every EmpresaId in this model, to match the byte key of Empresa.
                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.HasKey("ChaveAcesso");

                    // An index is declared on the foreign key column so that finding or cascading
                    // the rows of one Empresa does not scan the whole table; the relationship
                    // itself is only added in the second pass.
                    b.HasIndex("EmpresaId");

                    b.ToTable("BackupArquivoXml");
                });

            // Cidade uses fixed-length character columns for CodigoIbge (7) and UF (2). PostgreSQL
            // pads a shorter value with trailing spaces, so a one-letter UF is stored and read
            // back as that letter followed by one space. NomeCidade is variable length up to 100.
            // The Guid key has no value-generation mark, so each Id must be assigned before the
            // row is inserted.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("CodigoIbge")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasColumnType("character(7)")
                        .HasMaxLength(7);

                    b.Property<string>("NomeCidade")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("UF")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasColumnType("character(2)")
                        .HasMaxLength(2);

                    b.HasKey("Id");

                    b.ToTable("Cidade");
                });

            // Cliente keeps the credit and closing settings attached to one Pessoa. LimiteCredito
            // is unbounded numeric, LimiteAtrazo an integer, and DiaFechamento a byte in smallint,
            // so on the CLR side it ranges from 0 to 255 with no narrower check in the schema. The
            // four Exige booleans have no database default. PessoaId is a non-nullable Guid, so
            // every Cliente must point at a Pessoa.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<bool>("Bloqueado")
                        .HasColumnType("boolean");

                    // DataCadastro is flagged ValueGeneratedOnAdd with a fixed database default.
                    // In a model configured like this, EF leaves the column out of the INSERT
                    // while the property still holds the DateTime CLR default, and PostgreSQL
                    // fills in the configured default; any other value is written as given. The
                    // column is timestamp without time zone, so no offset is stored with the
                    // value.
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

                    b.Property<int>("FormaFechamento")
                        .HasColumnType("integer");

                    b.Property<int>("LimiteAtrazo")
                        .HasColumnType("integer");

                    // Unbounded numeric keeps whatever scale the decimal carries, so a limit of
                    // 1500.25 is stored exactly as 1500.25. Values are still bounded on reading by
                    // the range and precision of the .NET decimal type.
                    b.Property<decimal>("LimiteCredito")
                        .HasColumnType("numeric");

                    // Observacao is optional and variable length; PostgreSQL rejects a write
                    // longer than 1000 characters with an error rather than truncating it.
                    b.Property<string>("Observacao")
                        .HasColumnType("character varying(1000)")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Cliente");
                });

            // Empresa is keyed by a byte mapped to smallint rather than by a Guid, which is why
            // every EmpresaId elsewhere in this model is also a byte. With no generation mark, the
            // application chooses each Id, and the byte type allows at most 256 distinct
            // companies, numbered 0 to 255. Identificacao and Licenca are required; the other
            // strings may be null.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.Property<byte>("Id")
                        .HasColumnType("smallint");

                    // AliquotaCofins and AliquotaPis are unbounded numerics with no default, so a
                    // new Empresa row gets whatever the entity holds, 0 when the property was
                    // never set.
                    b.Property<decimal>("AliquotaCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaPis")
                        .HasColumnType("numeric");

                    // AmbienteNFe defaults to 1 in the database and is generated on add. In this
                    // configuration EF omits the column on insert while the property holds the int
                    // CLR default 0, so an Empresa inserted with AmbienteNFe = 0 is stored as 1,
                    // while a value of 2 is stored as 2. A stored 0 can only come from a later
                    // update of an existing row.
                    b.Property<int>("AmbienteNFe")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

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

                    // JurosDemora has a database default of 2. Because 0 is also the decimal CLR
                    // default, inserting an Empresa with JurosDemora = 0 stores 2, while 1.5 is
                    // stored as 1.5. The column has no fixed scale.
                    b.Property<decimal>("JurosDemora")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("numeric")
                        .HasDefaultValue(2m);

                    // Licenca is required and may hold up to 5000 characters; a null value fails
                    // the NOT NULL constraint on insert.
                    b.Property<string>("Licenca")
                        .IsRequired()
                        .HasColumnType("character varying(5000)")
                        .HasMaxLength(5000);

                    // LimiteVenda's database default of 0 equals the decimal CLR default. Whether
                    // EF omits the column or writes it, a new row left at 0 ends up 0, and any
                    // non-zero limit is written as given.
                    b.Property<decimal>("LimiteVenda")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("numeric")
                        .HasDefaultValue(0m);

                    b.Property<string>("NFCeCsc")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    // The NFCe and NFe number, series and CSC order fields are plain integers with
                    // no database default, so a new Empresa starts each one at the value the
                    // entity holds, 0 for a property never set.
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

                    // SenhaLiberacaoVendaCarenciaAtraso and SenhaLiberacaoVendaLimiteExcedido
                    // below are optional strings of up to 500 characters each. Null leaves the
                    // column empty, and a longer string is rejected by PostgreSQL on write.
                    b.Property<string>("SenhaLiberacaoVendaCarenciaAtraso")
                        .HasColumnType("character varying(500)")
                        .HasMaxLength(500);

                    b.Property<string>("SenhaLiberacaoVendaLimiteExcedido")
                        .HasColumnType("character varying(500)")
                        .HasMaxLength(500);

                    // TipoEmpresa follows the same rule as AmbienteNFe: a database default of 1,
                    // generated on add. An insert with TipoEmpresa = 0 is therefore stored as 1.
                    b.Property<int>("TipoEmpresa")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    // Indexes the link to Pessoa; the relationship added later cascades, so
                    // deleting the Pessoa also deletes the Empresa, and through it everything that
                    // cascades from Empresa.
                    b.HasIndex("PessoaId");

                    b.ToTable("Empresa");
                });

            // Fornecedor's Observacao is character(1000), a fixed-length type. Any note stored
            // there is blank-padded to 1000 characters and read back with those trailing spaces,
            // while null stays null because the column is optional. Funcionario's Observacao below
            // has the same type.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Observacao")
                        .HasColumnType("character(1000)")
                        .HasMaxLength(1000)
                        .IsFixedLength(true);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fornecedor");
                });

            // Funcionario links to a required Pessoa. DataAdmissao is DateTime?, so the column is
            // nullable and an unknown admission date is stored as null rather than as a
            // placeholder date. NumeroCartao allows up to 40 characters, NumeroPis up to 12, and
            // Salario is unbounded numeric.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<DateTime?>("DataAdmissao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("NumeroCartao")
                        .HasColumnType("character varying(40)")
                        .HasMaxLength(40);

                    b.Property<string>("NumeroPis")
                        .HasColumnType("character varying(12)")
                        .HasMaxLength(12);

                    b.Property<string>("Observacao")
                        .HasColumnType("character(1000)")
                        .HasMaxLength(1000)
                        .IsFixedLength(true);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Salario")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Funcionario");
                });

            // Pessoa is the shared record that Cliente, Empresa, Fornecedor, Funcionario, Compra,
            // Fiscal and Financeiro point at through PessoaId. Only Nome and Apelido, each up to
            // 100 characters, are required; the address and contact fields are optional varchar
            // columns with per-field limits. Its CPFCNPJ value object is added to this same table
            // in the second pass.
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

                    // CidadeId is Guid?, so a Pessoa may exist without a Cidade. The index on it
                    // serves that optional foreign key.
                    b.Property<Guid?>("CidadeId")
                        .HasColumnType("uuid");

                    b.Property<string>("Complemento")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    // DataNascimento is nullable and has no time zone, so it holds the date and
                    // time exactly as given.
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

                    b.HasIndex("CidadeId");

                    b.ToTable("Pessoa");
                });

            // Produto requires Ncm (up to 8), NomeProduto (up to 100) and UnidadeId, and
            // FornecedorId is its only nullable link. UnidadeId is a string of at most 4
            // characters because Unidade's key is itself varchar(4), and the two types must match
            // for the foreign key to exist. Each foreign key column gets its own index.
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

                    // Being Guid?, FornecedorId lets a Produto be saved with no Fornecedor; the
                    // later relationship has no cascade for it.
                    b.Property<Guid?>("FornecedorId")
                        .HasColumnType("uuid");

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

                    b.Property<int>("PisCofinsCstCompra")
                        .HasMaxLength(2)
                        .HasColumnType("integer");

                    b.Property<int>("PisCofinsCstVenda")
                        .HasMaxLength(2)
                        .HasColumnType("integer");

                    // PisCofinsNaturezaReceita is optional text of up to 3 characters, so a value
                    // such as 001 keeps its leading zeros.
                    b.Property<string>("PisCofinsNaturezaReceita")
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<Guid>("ProdutoGrupoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ProdutoMarcaId")
                        .HasColumnType("uuid");

                    b.Property<string>("UnidadeId")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.HasKey("Id");

                    b.HasIndex("FornecedorId");

                    b.HasIndex("ProdutoGrupoId");

                    b.HasIndex("ProdutoMarcaId");

                    b.HasIndex("UnidadeId");

                    b.ToTable("Produto");
                });

            // ProdutoEstoque holds stock and price data for one Produto in one Empresa. Unlike
            // most Guid keys in this model, its Id is marked ValueGeneratedOnAdd, so EF supplies
            // one on insert when the entity has none. The table name is the plural
            // ProdutosEstoques, which any raw SQL must use.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaIcms")
                        .HasColumnType("numeric");

                    b.Property<bool>("Ativo")
                        .HasColumnType("boolean");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    // Estoque and the price fields are unbounded numerics that are independent of
                    // one another. The schema does not derive PrecoVendaVista from PrecoCusto and
                    // Lucro, so any relation between them must be kept by whatever writes the row.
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

                    // Two separate single-column indexes back the Empresa and Produto foreign
                    // keys. No unique index covers the pair, so the schema allows more than one
                    // row for the same Produto and Empresa.
                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ProdutosEstoques");
                });

            // ProdutoGrupo needs only a NomeGrupo of up to 150 characters and a PermiteLancarTotal
            // flag with no default. Deleting a group cascades to its Produtos through the
            // relationship declared later.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<bool>("PermiteLancarTotal")
                        .HasColumnType("boolean");

                    b.HasKey("Id");

                    b.ToTable("ProdutoGrupo");
                });

            // ProdutoMarca holds just a required name of up to 150 characters. Like ProdutoGrupo,
            // it cascades to its Produtos when deleted.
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

            // Unidade is keyed by a string of up to 4 characters rather than a Guid. As a key it
            // cannot be null, and since Produto.UnidadeId refers to it, a Unidade must exist
            // before any Produto naming it can be inserted.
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

            // Usuario requires Login (up to 100), Senha and ChaveCriptografia (each up to 1024)
            // and a FuncionarioId. The index supports the link to Funcionario, which cascades:
            // removing a Funcionario removes its Usuario rows and, through Lancamento.UsuarioId,
            // every Lancamento recorded under them.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("ChaveCriptografia")
                        .IsRequired()
                        .HasColumnType("character varying(1024)")
                        .HasMaxLength(1024);

                    b.Property<Guid>("FuncionarioId")
                        .HasColumnType("uuid");

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Senha")
                        .IsRequired()
                        .HasColumnType("character varying(1024)")
                        .HasMaxLength(1024);

                    // TipoUsuario is stored as a plain integer with no default or check
                    // constraint, so the database accepts any int value.
                    b.Property<int>("TipoUsuario")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("FuncionarioId");

                    b.ToTable("Usuario");
                });

            // CaixaAbertura ties together a required Empresa, Funcionario and Lancamento, with one
            // index for each since all three become foreign keys in the second pass. TipoCaixa is
            // an integer with no default.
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

                    // Turno defaults to 1 in the database. In this configuration a CaixaAbertura
                    // inserted with Turno = 0 has the column left out and is stored as 1, while
                    // Turno = 2 is stored as 2.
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

            // CaixaFechamento uses CaixaAberturaId as its primary key, and the second pass makes
            // that same column a one-to-one foreign key to CaixaAbertura. Each abertura can
            // therefore have at most one fechamento, and a second insert for the same abertura
            // fails on the key.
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

                    // TrocoProximoCaixa is unbounded numeric with no default; the schema does not
                    // copy it anywhere, so passing it to the next caixa is not done by the
                    // database.
                    b.Property<decimal>("TrocoProximoCaixa")
                        .HasColumnType("numeric");

                    b.HasKey("CaixaAberturaId");

                    // The fechamento has its own Lancamento, separate from the one on its
                    // CaixaAbertura; this index serves that link.
                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaFechamento");
                });

            // CaixaFechamentoLeitura holds one reading per Bico within a fechamento.
            // LeituraInicial, LeituraFinal, Afeticao, PrecoMedio and TotalVenda are separate
            // numerics, and the schema enforces no relation among them; for instance, it accepts a
            // LeituraFinal below LeituraInicial.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Afeticao")
                        .HasColumnType("numeric");

                    b.Property<Guid>("BicoId")
                        .HasColumnType("uuid");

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

            // CaixaFinanceiro is keyed by FinanceiroId, which the second pass also makes a
            // one-to-one foreign key to Financeiro. A Financeiro can therefore be attached to at
            // most one CaixaAbertura, while CaixaAberturaId is the many side and is indexed for
            // listing a caixa's entries.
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

            // Afericao is keyed by LancamentoId rather than by its own Id, so each Lancamento
            // carries at most one Afericao row. Eliminado is a boolean with no default, and
            // FilaAbastecimentoId is indexed for its foreign key.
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

            // Bico belongs to a Bomba. Descricao (up to 50) and NumeroLogico (up to 3) are
            // required; because NumeroLogico is a string, leading zeros are kept. NumeroBico is a
            // byte in smallint, TipoPreco an integer and UltimaLeitura an unbounded numeric. Ativo
            // has no default, so it starts as whatever the entity holds.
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

                    b.Property<byte>("NumeroBico")
                        .HasColumnType("smallint");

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

            // Bomba belongs to one Tanque through the indexed TanqueId. Modelo, NomeFabricante and
            // NumeroSerie are required strings of up to 100 characters, while NumeroBomba and
            // TipoMedicao are integers.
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

            // FilaAbastecimento records one dispensing event: BicoId and EmpresaId are required,
            // and FuncionarioId is Guid?, so an event may have no Funcionario. Preco, Quantidade
            // and Total are independent numeric columns. The schema does not tie Total to Preco
            // times Quantidade, so a row with Preco 3.5 and Quantidade 10 can be stored with any
            // Total.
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

                    // The three indexes match the three foreign keys added later. The nullable
                    // FuncionarioId index also holds the rows whose FuncionarioId is null.
                    b.ToTable("FilaAbastecimento");
                });

            // Tanque belongs to one Empresa and one Produto. NumeroTanqueLmc is a byte in
            // smallint, and Capacidade and Estoque are unbounded numerics. The schema does not
            // check that Estoque stays within Capacidade, so a tank of 10000 can be recorded
            // holding 12000.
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

                    b.Property<byte>("NumeroTanqueLmc")
                        .HasColumnType("smallint");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("Tanque");
                });

            // TanqueLeituraDiaria stores dated readings of a Tanque. Only TanqueId is indexed,
            // with no uniqueness on the date, so the schema allows several readings for the same
            // tank on the same DataLeitura.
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

            // Estacao holds station settings for an Empresa, and only NomeEstacao is required.
            // CertificadoSenha is limited to 20 characters, CertificadoSerialNumber and
            // ImpressoaFiscal to 300, EnderecoConcentrador to 100 and SatCodigoAtivacao to 40;
            // SatNumeroCaixa and TipoDocumentoFiscal are integers with no defaults.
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

                    b.Property<string>("ImpressoaFiscal")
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

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.ToTable("Estacao");
                });

            // Compra is a purchase header linked to an Empresa, a Lancamento and a Pessoa, all
            // required. NumeroNota (up to 10) and Serie (up to 3) are required strings, so leading
            // zeros survive; ChaveAcesso is optional and up to 44. DataEntrega and DataNota are
            // both non-nullable dates.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // AtualizaEstoque defaults to true in the database. Since false is the bool
                    // CLR default, this configuration means that a Compra inserted with
                    // AtualizaEstoque = false has the column omitted and is stored as true. A
                    // false value can only be saved by a later update of the row.
                    b.Property<bool>("AtualizaEstoque")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(true);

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

                    // The Total columns are independent numerics. The database does not check that
                    // TotalCompra equals TotalProduto plus TotalFrete, TotalIpi, TotalSt and
                    // TotalOutros minus Desconto, or any other combination.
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

            // CompraProduto is one line of a Compra, with its tax bases, rates and totals. Cfop
            // (4), CstIcms (3), CstIpi (unbounded text) and CstPisCofins (2) are required strings.
            // Unidade here is an optional string of up to 4 and is not a foreign key to the
            // Unidade table, so any text is accepted.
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

                    b.Property<string>("CstIpi")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<string>("CstPisCofins")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<Guid>("FiscalNaturezaId")
                        .HasColumnType("uuid");

                    // FracaoVenda and PrecoCustoMedio are stored per line with no defaults, so a
                    // line written without them holds 0.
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

                    b.Property<string>("Unidade")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    // Three indexes back the Compra, FiscalNatureza and Produto foreign keys. All
                    // three cascade, so deleting a FiscalNatureza also removes every purchase line
                    // that uses it.
                    b.HasKey("Id");

                    b.HasIndex("CompraId");

                    b.HasIndex("FiscalNaturezaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("CompraProduto");
                });

            // CompraProdutoFornecedorCodigo maps a Fornecedor's own product code to a Produto,
            // with a FracaoVenda, and requires CodigoProdutoFornecedor of up to 100 characters.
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

                    // This unique composite index allows each (FornecedorId,
                    // CodigoProdutoFornecedor) pair only once: one Fornecedor cannot map the same
                    // code twice, though two Fornecedores may each use that code. Because the
                    // index starts with FornecedorId, it also serves lookups and the foreign key
                    // by FornecedorId, so only ProdutoId gets a separate index.
                    b.HasIndex("FornecedorId", "CodigoProdutoFornecedor")
                        .IsUnique();

                    b.ToTable("CompraProdutoFornecedorCodigo");
                });

            // CompraProdutoTanque splits a purchase line across Tanques, one row per line and tank
            // with the Quantidade placed there. The schema neither stops the same pair from
            // appearing twice nor requires the parts to add up to the line's Quantidade.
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

            // CompraTransporte is keyed by CompraId, which the second pass also makes a one-to-one
            // foreign key, so each Compra has at most one transport record. Motorista, Placa (up
            // to 8) and Veiculo (up to 90) are required, and NumeroConhecimento is optional.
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

            // Fiscal is a fiscal document header linking a required Empresa, FiscalNatureza,
            // Lancamento and Pessoa, each with its own index. Modelo is a required string of up to
            // 2, while NumeroNota and Serie are integers. DataSaida is the only nullable date.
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

                    // CodigoChave, Consumidor, ModalidadeFrete, Operacao, PresencaConsumidor,
                    // Situacao and TipoEmissao are plain integers with no defaults and no check
                    // constraints, so the database accepts any int for each.
                    b.Property<int>("CodigoChave")
                        .HasColumnType("integer");

                    b.Property<int>("Consumidor")
                        .HasColumnType("integer");

                    b.Property<DateTime>("DataNota")
                        .HasColumnType("timestamp without time zone");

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

                    // As with Compra, the Total columns are stored independently, and the schema
                    // does not make TotalNota the sum of the others.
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

            // FiscalAliquota has no surrogate key. The pair (UfOrigem, UfDestino) is its composite
            // primary key, so each direction between two Uf values appears once, and the reverse
            // direction is a separate row. Both columns hold up to 2 characters and, being key
            // parts, cannot be null.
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

                    // Conveniado and GNRE are booleans with no default, and ReducaoRevendedor is
                    // an unbounded numeric stored next to the Aliquota for the pair.
                    b.Property<bool>("Conveniado")
                        .HasColumnType("boolean");

                    b.Property<bool>("GNRE")
                        .HasColumnType("boolean");

                    b.Property<decimal>("ReducaoRevendedor")
                        .HasColumnType("numeric");

                    b.HasKey("UfOrigem", "UfDestino");

                    b.ToTable("FiscalAliquota");
                });

            // FiscalChaveAcesso is indexed on FiscalId but not uniquely, so one Fiscal may hold
            // several access-key rows. ChaveAcesso (44) and LoteProtocolo (50) are required;
            // DataAutorizacao, DigestValue and Protocolo stay null until given.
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

            // FiscalEvento belongs to both a Fiscal and a Lancamento. CodigoEvento is required and
            // up to 8 characters. ConteudoXml is optional but capped at 20000 characters, unlike
            // the unbounded text of BackupArquivoXml, so a longer XML is rejected on write.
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

                    // Sequencial is a plain integer with no uniqueness, so the schema does not
                    // stop two events of the same Fiscal from sharing a number.
                    b.Property<int>("Sequencial")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FiscalEvento");
                });

            // FiscalInutilizacao records a number range NumeroInicial to NumeroFinal for a Modelo
            // and Serie, and the schema does not check that the start is not above the end. Motivo
            // (up to 5000) and Xml (up to 20000) are required. It depends only on a Lancamento,
            // not on a Fiscal.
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

            // FiscalNatureza groups the Cfop codes and calculation flags that CompraProduto lines
            // and Fiscal headers point at. Most Cfop columns are required varchar(4). The four
            // CfopCombustivel columns and Cop are optional unbounded text, so they accept null and
            // values longer than four characters.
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

                    // CstPisCofins, Finalidade, Operacao and Tributo are integers with no
                    // defaults. PrecoCusto and RelacionaNotaEcf are booleans, not numbers, despite
                    // the first name.
                    b.Property<int>("CstPisCofins")
                        .HasColumnType("integer");

                    b.Property<int>("Finalidade")
                        .HasColumnType("integer");

                    // MovimentacaoEstoqueGrupoId is Guid?, so a natureza may exist with no
                    // stock-movement group; its relationship, added later, does not cascade.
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

            // FiscalPagamento is one payment line of a Fiscal. Sequencia is a byte in smallint (0
            // to 255), and Valor and Recebido are separate numerics whose difference is not
            // stored. Nothing makes Sequencia unique within a Fiscal.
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

                    b.Property<byte>("Sequencia")
                        .HasColumnType("smallint");

                    b.Property<decimal>("Valor")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalPagamento");
                });

            // FiscalPagamentoCartao is keyed by FiscalPagamentoId, which the second pass makes a
            // one-to-one foreign key, so a payment line has at most one card record. AdquirenteId
            // is required; NSU and NumeroAutorizacao are optional unbounded text.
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

            // FiscalPedido links a Fiscal to a Venda. FiscalId and VendaId are required and only
            // indexed, so one Fiscal may list several Venda rows and one Venda may appear under
            // several Fiscal rows.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<Guid?>("FiscalId1")
                        .HasColumnType("uuid");

                    b.Property<Guid>("VendaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    // FiscalId1 is a separate nullable column with a unique index. PostgreSQL
                    // treats nulls as distinct in a unique index, so any number of rows may leave
                    // it null while each non-null value can appear only once.
                    b.HasIndex("FiscalId1")
                        .IsUnique();

                    b.HasIndex("VendaId");

                    b.ToTable("FiscalPedido");
                });

            // FiscalProduto is one item of a Fiscal document. It stores Ncm, Cest, CodigoBarra,
            // Descricao and tax data in its own columns next to ProdutoId, so a later edit to the
            // Produto does not change values already recorded on a document.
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

                    // CstPisCofins is held as an integer here, unlike the string column of the
                    // same name on CompraProduto, so the two cannot be compared without a
                    // conversion.
                    b.Property<int>("CstPisCofins")
                        .HasMaxLength(2)
                        .HasColumnType("integer");

                    // DataFabricacao and DataValidade are nullable, so an item with no batch dates
                    // stores nulls; Lote is optional text of up to 60.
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

                    // Sequencia is a plain integer with no uniqueness per Fiscal; item order is
                    // kept only by the values written.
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

                    // TributosEstadual, TributosFederal and TributosMunicipal are stored amounts
                    // per item, not rates, and are independent of the IBPTaxNcm rates table.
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

            // FiscalReferenciaCupom lets a Fiscal cite earlier receipts by Coo and NumeroEcf.
            // Several rows per Fiscal are allowed, and the pair is not unique.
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

            // FiscalReferenciaNFe lets a Fiscal cite other documents by a required ChaveAcesso of
            // up to 44 characters. The key is plain text and is not a foreign key to
            // FiscalChaveAcesso.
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

            // FiscalUrl stores service addresses per Uf, Modelo, Ambiente and FormaEnvio. No
            // unique index covers that combination, so the schema allows two rows for the same
            // one. The six UrlNfe columns are required and up to 600 characters, while UrlDanfe
            // and UrlQrcode are optional.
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

            // IBPTax is a header for a set of rates, with a required Chave (10), Fonte (60), Uf
            // (2), Versao (10) and a non-nullable DataValidade. Deleting it cascades to all of its
            // IBPTaxNcm rows.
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

            // IBPTaxNcm holds the four rates for one NCM under an IBPTax. Its Guid Id is generated
            // on add, and NCM is a required string of up to 10. Only IBPTaxId is indexed, so the
            // same NCM may repeat within one header as far as the schema goes.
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

                    b.Property<string>("NCM")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.HasIndex("IBPTaxId");

                    b.ToTable("IBPTaxNcm");
                });

            // Lmc is one page, or Folha, of an LmcLivro for a DataMovimento. Inicial and
            // Fechamento are plain booleans, and Observacao is optional and up to 100. Its
            // entries, readings and tank stocks hang from it through LmcId, and all of them
            // cascade.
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

                    // PrecoPrazo, PrecoVista and TotalVenda are stored on the page itself, so they
                    // keep the values written even if Produto prices change later.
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

            // LmcEntrada is a pure link table with no columns beyond the two keys that join a
            // Compra to an Lmc page.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcEntrada", b =>
                {
                    b.Property<Guid>("CompraId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LmcId")
                        .HasColumnType("uuid");

                    // The composite key (CompraId, LmcId) lets a Compra join several pages and a
                    // page several Compras, but each pair only once. Its index starts with
                    // CompraId, so the separate index on LmcId below is what serves lookups and
                    // the foreign key by LmcId.
                    b.HasKey("CompraId", "LmcId");

                    b.HasIndex("LmcId");

                    b.ToTable("LmcEntrada");
                });

            // LmcLeitura records, for an Lmc page, a Bico's Leitura, Afericao and Litros and the
            // Tanque it draws from. All three links are required and indexed, and the schema does
            // not check that the Bico actually belongs to that Tanque.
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

            // LmcLivro is a book for one Empresa and one Produto, with a NumeroLivro, a
            // Periodicidade integer and a Capacidade. Nothing makes NumeroLivro unique per
            // Empresa.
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

            // LmcTanqueEstoque stores the opening and closing stock of one Tanque on one Lmc page.
            // The two values are independent numerics, and the pair (LmcId, TanqueId) is not
            // unique.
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

            // Lancamento is the shared record that many transactional tables point at through
            // LancamentoId, and it belongs to a required Empresa and Usuario. Because those later
            // relationships cascade, deleting an Empresa or a Usuario removes its Lancamento rows
            // and, from each, the rows cascading from Lancamento.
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

                    // DataLancamento is indexed even though it is not a foreign key, so filtering
                    // or ordering by date can use the index instead of scanning the table.
                    b.HasIndex("DataLancamento");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("UsuarioId");

                    b.ToTable("Lancamento");
                });

            // MovimentacaoEstoque is a stock movement with a required MovimentacaoGrupoId, an
            // indexed LancamentoId, an Operacao integer, and an optional Observacao of up to 5000
            // characters.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("MovimentacaoGrupoId")
                        .HasColumnType("uuid");

                    b.Property<string>("Observacao")
                        .HasColumnType("character varying(5000)")
                        .HasMaxLength(5000);

                    b.Property<int>("Operacao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("MovimentacaoEstoque");
                });

            // MovimentacaoEstoqueGrupo holds only a required NomeGrupo of up to 150 characters.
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

            // MovimentacaoProduto is one product line of a movement. Its table is named
            // MovimentacaoEstoqueProduto, not after the entity, which matters for raw SQL. Preco,
            // Quantidade and Total are independent numerics.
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

                    b.ToTable("MovimentacaoEstoqueProduto");
                });

            // Comanda is an identified tab tied to a Lancamento. Identificacao is required and up
            // to 100 characters, but not unique, so two open tabs may share an identification.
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

            // ComandaItem lists the Produto quantities on a Comanda. Nothing stops the same
            // Produto from appearing on several rows of one Comanda.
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

            // ComandaOperacao records an operation on a Comanda under its own Lancamento. Operacao
            // is an integer with no default, and its product lines are kept in
            // ComandaOperacaoItem.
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

            // ComandaOperacaoItem holds the Produto quantities of one ComandaOperacao, with
            // indexes for both of its foreign keys.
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

                    b.ToTable("ComandaOperacaItem");
                });

            // Venda requires ClienteId, FuncionarioId and LancamentoId, while FinanceiroId is
            // Guid?, so a Venda can exist without a Financeiro. Cupom is an optional string of up
            // to 10. The schema does not check that TotalLiquido equals TotalProdutos minus
            // TotalDesconto.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ClienteId")
                        .HasColumnType("uuid");

                    b.Property<string>("Cupom")
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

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

            // VendaItem is one line of a Venda. FuncionarioId is optional, so a line may name no
            // Funcionario, and PisCofinsCst is a required string of up to 2 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // AliquotaIcms has a database default of 0, which equals the decimal CLR
                    // default. Whether EF omits the column or writes it, an unset rate ends up as
                    // 0.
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

                    // Tributo defaults to 1. In this configuration a VendaItem inserted with
                    // Tributo = 0 has the column left out and is stored as 1, while Tributo = 2 is
                    // stored as 2.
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

            // VendaItemAbastecimento is keyed by VendaItemId, so a sale line links to at most one
            // FilaAbastecimento. FilaAbastecimentoId is only indexed, not unique, so the same
            // dispensing event may be linked from several sale lines.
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

            // VendaVeiculo is keyed by VendaId and is one-to-one with Venda. Km is a long in
            // bigint, so readings beyond the int range fit. Placa and Inventario are unbounded
            // text, while Motorista is limited to 100; all of these are optional.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    b.Property<Guid>("VendaId")
                        .HasColumnType("uuid");

                    b.Property<string>("Inventario")
                        .HasColumnType("text");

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

            // Adquirente belongs to an Empresa and a Fornecedor, both required and indexed.
            // Identificacao and NomeRede are optional strings of up to 150.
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

            // AdquirenteBandeira links an Adquirente to a CartaoBandeira, and its Guid Id is
            // generated on add. CartaoBandeiraId is a byte in smallint to match CartaoBandeira's
            // byte key. The pair is not unique, so the same brand can be linked to the same
            // Adquirente twice.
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

            // AdquirenteBandeiraPlano holds a Comissao rate for a number of Parcelas (a byte, 0 to
            // 255) and a TipoCartao under one AdquirenteBandeira. Its Id is generated on add.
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

            // AdquirenteMeio is a payment device of an Adquirente, with a required Descricao of up
            // to 10 and a NumeroSerie of up to 150.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteId")
                        .HasColumnType("uuid");

                    // Ativo defaults to true in the database. In this configuration an
                    // AdquirenteMeio inserted with Ativo = false is stored as true, so it can only
                    // be switched off by a later update.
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

            // CartaoBandeira is keyed by a byte in smallint with no generation mark, so the
            // application assigns each Id from 0 to 255. NomeBandeira is required, and
            // CodigoConciliador is optional and up to 3 characters.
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

            // ContaGrupo forms a tree through the nullable ContaGrupoPaiId, where a root group has
            // null and each child points at its parent. Nivel and Ordem are integers kept only as
            // written; the schema does not derive Nivel from the depth of the tree.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Ativo defaults to true. As with AdquirenteMeio, a group inserted with Ativo
                    // = false is stored as true in this configuration.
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

                    // TipoOperacao is a required string of exactly one character at most, so
                    // writing an empty string is allowed but writing two characters fails.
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

            // Financeiro is a financial entry for an Empresa, a Lancamento and a Pessoa. Documento
            // (up to 10) and Historico (up to 200) are required, and Conta is an integer.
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

                    // Eliminado's database default of false matches the bool CLR default, so a new
                    // row left unset is stored as false whether or not EF sends the column.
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

            // FinanceiroValor is one installment or value of a Financeiro, with a required Numero
            // of up to 5 characters, a Valor and a Saldo. ContaId is a byte in smallint and is not
            // declared as a foreign key here. ContaGrupoId and FinanceiroId are both required and
            // indexed.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<int>("ContaEspecie")
                        .HasColumnType("integer");

                    b.Property<Guid>("ContaGrupoId")
                        .HasColumnType("uuid");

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

                    // ValorEspecie defaults to 1, so in this configuration a FinanceiroValor
                    // inserted with ValorEspecie = 0 is stored as 1.
                    b.Property<int>("ValorEspecie")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroId");

                    b.ToTable("FinanceiroValor");
                });

            // FinanceiroValorAlteracao is keyed by LancamentoId, so each Lancamento records at
            // most one change. It stores the ValorAnterior and ValorAtual pair for the
            // FinanceiroValor it changes.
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

            // FinanceiroValorCartao records a card transaction against a FinanceiroValor, and its
            // Guid Id is generated on add. CodigoAutorizacao and Nsu (each up to 15), IdFila (50)
            // and Parcela (5) are required strings. Ordem is a byte, and Tef is a boolean with no
            // default.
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
                        .IsRequired()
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

            // FinanceiroValorCheque is keyed by FinanceiroValorId, which is one-to-one with
            // FinanceiroValor. Banco (3), Emitente (150) and Numero (10) are required, and
            // Devolvido and Status have no defaults. CaixaAberturaId links the cheque to a caixa.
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

            // FinanceiroValorChequeTransferencia logs each move of a cheque under its own
            // Lancamento. Several rows per cheque are allowed, which keeps the full sequence of
            // transfers.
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

            // FinanceiroValorDuplicata has only its key, and that key is also its one-to-one
            // foreign key. The row exists purely to mark a FinanceiroValor as a duplicata.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorDuplicata");
                });

            // FinanceiroValorFluxo records a Valor moved for a FinanceiroValor into a ContaGrupo
            // under a Lancamento. Many rows per FinanceiroValor are allowed.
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

            // FinanceiroValorHistorico is keyed by FinanceiroValorId, so it holds a single
            // DataOperacao and Valor per FinanceiroValor. Recording a second operation requires
            // updating that one row rather than adding another.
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

            // FinanceiroValorJuro holds one DataJuro per FinanceiroValor, keyed and linked by the
            // same column.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataJuro")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorJuro");
                });

            // FinanceiroValorObservacao holds one required note of up to 500 characters per
            // FinanceiroValor. Because the note sits in its own table, an installment with no note
            // has no row here.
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

            // The second pass begins here. Each block reopens an entity declared above by the same
            // name and adds its relationships: HasOne and WithMany name the navigations on each
            // side, HasForeignKey names the column, and OnDelete(Cascade) with IsRequired makes
            // the database key NOT NULL with ON DELETE CASCADE. Deleting an Empresa therefore also
            // deletes its BackupArquivoXml rows.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("BackupArquivoXmls")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a Pessoa cascades to its Cliente rows. PostgreSQL accepts several cascade
            // paths into one table, which this model relies on throughout; a Venda, for example,
            // can be reached from both its Cliente and its Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Clientes")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Empresa depends on a required Pessoa with a cascade, so deleting that Pessoa removes
            // the Empresa and, through Empresa, its Lancamento rows and everything below them.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Empresas")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // ServidorEmail is an owned value object stored in the Empresa table itself.
                    // Its key, EmpresaId, is the owner's key, and WithOwner makes that same column
                    // the link back. Its columns have no explicit names, so EF names them after
                    // the navigation, for example ServidorEmail_Email and ServidorEmail_Porta.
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

                            // The mail-server Senha is an ordinary optional varchar of up to 150
                            // characters in the Empresa row.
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

                            b1.WithOwner()
                                .HasForeignKey("EmpresaId");
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Fornecedores")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Funcionarios")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Pessoa's link to Cidade is optional and sets no delete behaviour, so it uses EF's
            // default for nullable keys. Tracked dependents get CidadeId set to null, and the
            // database itself does not cascade, so deleting a Cidade that untracked Pessoa rows
            // still reference fails on the foreign key.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                        .WithMany("Pessoas")
                        .HasForeignKey("CidadeId");

                    // CpfCnpj is an owned CPFCNPJ value object in the Pessoa table. HasColumnName
                    // pins its single property to a column named Documento of up to 14 characters
                    // instead of the navigation-prefixed default.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                        {
                            b1.Property<Guid>("PessoaId")
                                .HasColumnType("uuid");

                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasColumnType("character varying(14)")
                                .HasMaxLength(14);

                            b1.HasKey("PessoaId");

                            b1.ToTable("Pessoa");

                            b1.WithOwner()
                                .HasForeignKey("PessoaId");
                        });
                });

            // Produto's links to ProdutoGrupo, ProdutoMarca and Unidade are required and cascade.
            // Deleting a group, brand or unit removes its Produtos and, from each, estoques,
            // purchase and sale lines, fiscal items and movements. The Fornecedor link is optional
            // and does not cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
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

            // ProdutoEstoque appears in both Empresa.Estoques and Produto.Estoques, and deleting
            // either principal deletes the row.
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

            // Usuario hangs from a required Funcionario with a cascade; its Lancamentos are
            // declared on the Lancamento side further down.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Usuarios")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // All three CaixaAbertura links cascade, so removing its Empresa, Funcionario or
            // Lancamento removes the abertura, and with it its fechamento, CaixaFinanceiro rows
            // and cheques.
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

            // For a one-to-one relationship HasForeignKey must name the dependent type, since
            // either side could hold the key. Here CaixaFechamento holds it, in its primary key
            // column CaixaAberturaId.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithOne("CaixaFechamento")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // WithMany() with no argument gives Lancamento no collection back to its
                    // fechamentos, so that side can only be queried from CaixaFechamento; the
                    // cascade still applies.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany()
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // A CaixaFechamentoLeitura disappears with either its Bico or its CaixaFechamento.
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

            // CaixaFinanceiro is many-to-one toward CaixaAbertura and one-to-one toward Financeiro
            // through its key, so deleting the Financeiro deletes its single link row.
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

            // Afericao cascades from both its FilaAbastecimento and its Lancamento; its key is the
            // Lancamento link itself.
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

            // Tanque, Bomba and Bico form a cascading chain. Deleting one Tanque removes its
            // Bombas, their Bicos, and each Bico's FilaAbastecimento, CaixaFechamentoLeitura and
            // LmcLeitura rows.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bomba", "Bomba")
                        .WithMany("Bicos")
                        .HasForeignKey("BombaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Bomba depends on a required Tanque with a cascade, which gives the middle link of
            // that chain.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("Bombas")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // FilaAbastecimento cascades from its Bico and Empresa. Its Funcionario link is
            // optional with no delete behaviour, so the database does not cascade from Funcionario
            // to these rows.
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

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("FuncionarioId");
                });

            // Both Tanque links use WithMany() with no collection on Empresa or Produto, yet they
            // still cascade: deleting a Produto removes its Tanques and everything chained below
            // them.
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

            // Daily readings go with their Tanque.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("TanqueLeituraDiarias")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Estacao rows are removed with their Empresa.
            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estacoes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Compra cascades from Empresa, Lancamento and Pessoa alike, so any one of the three
            // deletions removes the purchase with its lines, transport and LmcEntrada links.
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

            // CompraProduto cascades from its Compra, its FiscalNatureza and its Produto.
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

            // Each supplier code mapping goes away when either the Fornecedor or the Produto is
            // deleted.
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

            // The tank split of a purchase line goes away with either the line or the Tanque.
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

            // One-to-one with Compra through CompraId, which is both the key and the foreign key
            // of CompraTransporte.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                        .WithOne("CompraTransporte")
                        .HasForeignKey("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", "CompraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Fiscal cascades from Empresa, FiscalNatureza, Lancamento and Pessoa, and deleting it
            // removes its chaves, eventos, pagamentos, pedidos, produtos and referencias.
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

                    // Fiscal owns its own CPFCNPJ, under the navigation Cpf, stored in a Documento
                    // column of up to 14 characters in the Fiscal table, separate from the
                    // Pessoa's own Documento.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<Guid>("FiscalId")
                                .HasColumnType("uuid");

                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasColumnType("character varying(14)")
                                .HasMaxLength(14);

                            b1.HasKey("FiscalId");

                            b1.ToTable("Fiscal");

                            b1.WithOwner()
                                .HasForeignKey("FiscalId");
                        });
                });

            // FiscalChavesAcesso is the Fiscal-side collection of access-key rows.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalChavesAcesso")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // FiscalEvento cascades from both its Fiscal and its Lancamento.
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

            // FiscalInutilizacao is removed with its Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FiscalInutilizacoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // This optional link has no inverse collection and no delete behaviour, so the
            // database does not cascade from MovimentacaoEstoqueGrupo to FiscalNatureza.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoEstoqueGrupo")
                        .WithMany()
                        .HasForeignKey("MovimentacaoEstoqueGrupoId");
                });

            // Payment lines belong to their Fiscal through the Pagamentos collection.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("Pagamentos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // FiscalPagamentoCartao cascades from its Adquirente and, one-to-one, from its
            // FiscalPagamento.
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

            // FiscalPedido cascades from its Fiscal and from its Venda through the required
            // FiscalId and VendaId links.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // A second relationship to Fiscal has no navigation on this side and
                    // DocumentoFiscalPedido on the Fiscal side. It uses the nullable FiscalId1
                    // with no delete behaviour, so it sets no database cascade.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", null)
                        .WithOne("DocumentoFiscalPedido")
                        .HasForeignKey("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", "FiscalId1");

                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("VendaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // A FiscalProduto goes with its Fiscal or its Produto.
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

            // Receipt references are removed with their Fiscal.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("ReferenciasCupom")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Document references are removed with their Fiscal.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("ReferenciasNFe")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // IBPTaxNcm rows go with their IBPTax header.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", "IBPTax")
                        .WithMany("IBPTaxNcms")
                        .HasForeignKey("IBPTaxId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The page's book navigation is named Livro, and deleting an LmcLivro removes all its
            // pages.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.Lmc", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleLmc.Entities.LmcLivro", "Livro")
                        .WithMany("Lmcs")
                        .HasForeignKey("LmcLivroId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // A link row is removed when either the Compra or the Lmc page is deleted.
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

            // LmcLeitura cascades from its Bico, its Lmc page and its Tanque.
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

            // LmcLivro depends on a required Empresa and Produto, both with cascades.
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

            // Tank stock rows go with either their page or their Tanque.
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

            // Lancamento cascades from Empresa and from Usuario. Because so many tables cascade
            // from Lancamento, deleting a single Usuario can remove sales, purchases, fiscal
            // documents and financial entries recorded under it.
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

            // Lancamento.MovimentacoesEstoque lists the movements recorded under a Lancamento, and
            // they are deleted with it.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("MovimentacoesEstoque")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoGrupo")
                        .WithMany("MovimentacoesEstoque")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Movement lines go with their movement or their Produto.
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

            // A Comanda is removed with its Lancamento, together with its items and operations.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Comandas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // ComandaItem cascades from its Comanda and from its Produto.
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

            // ComandaOperacao cascades from both its Comanda and its own Lancamento.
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

            // Operation lines, navigated as Itens, go with their operation or their Produto.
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

            // Venda's Cliente link is required and cascades but has no inverse collection. Its
            // Financeiro link is optional and has no delete behaviour, so deleting a Financeiro
            // does not cascade to the Venda in the database.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                        .WithMany()
                        .HasForeignKey("ClienteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithMany()
                        .HasForeignKey("FinanceiroId");

                    // Funcionario and Lancamento both cascade into Venda, and from Venda into its
                    // items, vehicle and FiscalPedido rows.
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

            // A VendaItem's Funcionario is optional and does not cascade, while its Produto and
            // Venda are required and do.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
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

            // VendaItemAbastecimento is one-to-one with VendaItem through its key and many-to-one
            // with FilaAbastecimento; both links cascade.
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

            // VendaVeiculo is one-to-one with Venda through VendaId and is deleted with it.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithOne("Veiculo")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", "VendaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Adquirente cascades from its Empresa and its Fornecedor, and deleting it removes its
            // bandeiras, meios and FiscalPagamentoCartao rows.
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

            // AdquirenteBandeira cascades from both its Adquirente and its CartaoBandeira.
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

            // Plans, in the Planos collection, go with their AdquirenteBandeira.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", "AdquirenteBandeira")
                        .WithMany("Planos")
                        .HasForeignKey("AdquirenteBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // AdquirenteMeio rows appear as MeiosPagamento on the Adquirente and are deleted with
            // it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("MeiosPagamento")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The self-reference is optional with no delete behaviour. Deleting a parent group is
            // blocked by the database while children still point at it, unless tracked children
            // are first set to null.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupoPai")
                        .WithMany("ContaGrupoFilhos")
                        .HasForeignKey("ContaGrupoPaiId");
                });

            // Financeiro cascades from Empresa, with no inverse collection, and from Lancamento
            // and Pessoa, each with a collection.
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

            // FinanceiroValor cascades from both its ContaGrupo and its Financeiro.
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

            // A change record cascades from its FinanceiroValor and from its Lancamento, which is
            // also its key.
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

            // FinanceiroValorCartao cascades from its AdquirenteMeio, its CartaoBandeira and its
            // FinanceiroValor.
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

            // The cheque cascades from its CaixaAbertura and, one-to-one, from its
            // FinanceiroValor.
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

                    // The cheque's Cpf is an owned CPFCNPJ stored in the FinanceiroValorCheque
                    // table as Documento. Its key property takes the combined name
                    // FinanceiroValorChequeFinanceiroValorId and links back to the owning cheque
                    // row.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<Guid>("FinanceiroValorChequeFinanceiroValorId")
                                .HasColumnType("uuid");

                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasColumnType("character varying(14)")
                                .HasMaxLength(14);

                            b1.HasKey("FinanceiroValorChequeFinanceiroValorId");

                            b1.ToTable("FinanceiroValorCheque");

                            b1.WithOwner()
                                .HasForeignKey("FinanceiroValorChequeFinanceiroValorId");
                        });
                });

            // Transfer rows cascade from their cheque and from their Lancamento.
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

            // The duplicata marker is one-to-one with its FinanceiroValor and deleted with it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorDuplicata")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // FinanceiroValorFluxo can be removed by any of three cascades: its ContaGrupo, its
            // FinanceiroValor or its Lancamento.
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

            // FinanceiroValorHistorico is one-to-one with its FinanceiroValor and deleted with it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorHistorico")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // FinanceiroValorJuro is one-to-one with its FinanceiroValor and deleted with it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorJuro")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The note is exposed on FinanceiroValor as the Observacao navigation, one-to-one, and
            // deleting the value deletes the note.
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
