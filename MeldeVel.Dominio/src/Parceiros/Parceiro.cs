/*
 * Maps one business partner row of the OCRD table through LinqToDB column attributes. It also
 * carries related data the table mapping does not load, such as addresses, contacts, fiscal, bank
 * and credit details, which are marked NotColumn and must be filled by callers. Several properties
 * are typed views over one-letter code columns: reading turns the stored code into an enum and
 * throws on any unknown code, while writing stores the matching code. Whether the partner counts
 * as active or frozen comes from the frozenFor column plus the validity and freeze date ranges,
 * compared with today's date. User-defined fields are exposed through the CamposDeUsuario
 * dictionary required by IComCampoDeUsuario.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Comum;
using LinqToDB.Mapping;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;

namespace MeldeVel.Dominio.Parceiros
{
    [Table("OCRD")]
    public class Parceiro:IComCampoDeUsuario
    {
        /// <summary>
        /// Only Contatos and Enderecos start as empty lists, so callers can add to them on a new
        /// instance. ContasBancarias, DadosFiscais, CamposDeUsuario and the default addresses stay
        /// null until they are set.
        /// </summary>
        public Parceiro()
        {
            Contatos = new List<ParceiroContato>();
            Enderecos = new List<EnderecoDoParceiro>();
        }

        /// <summary>
        /// Read-only alias of Codigo: the empty setter discards any assigned value, so this always
        /// returns the current CardCode. NotColumn keeps it out of the mapping so the code is not
        /// stored twice.
        /// </summary>
        [NotColumn]
        public string ParceiroCodigo { get { return Codigo; } set { } }
        [Column("CardCode", IsPrimaryKey = true)] public string Codigo { get; set; }
        [Column("CardFName")] public string NomeFantasia { get; set; }
        [Column("CardName")] public string RazaoSocial { get; set; }
        [Column("AliasName")] public string Apelido { get; set; }
        [Column("CardType")] public string CodigoDoTipoDeParceiro { get; set; }

        // Mappeamento dos tipos de parceiro para os códigos usados pelo SBO
        [NotColumn]
        public TipoDeParceiro TipoDeParceiro
        {
            get
            {
                // Reading is strict: a null code, an empty code or any code other than C, S or L
                // throws ArgumentOutOfRangeException. A partner whose CardType was never set
                // therefore cannot be read through this property.
                switch (CodigoDoTipoDeParceiro)
                {
                    case "C": return TipoDeParceiro.Cliente;
                    case "S": return TipoDeParceiro.Fornecedor;
                    case "L": return TipoDeParceiro.Lead;
                    default:  throw new ArgumentOutOfRangeException(nameof(CodigoDoTipoDeParceiro), CodigoDoTipoDeParceiro, null);
                }
            }
            set
            {
                // The three known types overwrite CardType with their one-letter code; for
                // example, Fornecedor stores S. Writing NaoDefinido throws and leaves the stored
                // code as it was.
                switch (value)
                {
                    case TipoDeParceiro.Cliente:    CodigoDoTipoDeParceiro = "C"; break;
                    case TipoDeParceiro.Fornecedor: CodigoDoTipoDeParceiro = "S"; break;
                    case TipoDeParceiro.Lead:       CodigoDoTipoDeParceiro = "L"; break;
                    case TipoDeParceiro.NaoDefinido:
                        throw new ArgumentOutOfRangeException(nameof(CodigoDoTipoDeParceiro), CodigoDoTipoDeParceiro, null);
                }
            }
        }

        [Column("FatherType")] public string CodigoDoTipoDeConsolidador { get; set; }

        // Mappeamento dos tipos de consolidador para os códigos usados pelo SBO
        [NotColumn]
        public TipoDeConsolidacao TipoDeConsolidacao
        {
            get
            {
                // Reading is strict in the same way as TipoDeParceiro: only P and D are accepted,
                // so a partner whose FatherType is null throws here.
                switch (CodigoDoTipoDeConsolidador)
                {
                    case "P": return TipoDeConsolidacao.DePagamento;
                    case "D": return TipoDeConsolidacao.DeEntrega;
                    default:  throw new ArgumentOutOfRangeException(nameof(CodigoDoTipoDeConsolidador), CodigoDoTipoDeConsolidador, null);
                }
            }
            set
            {
                switch (value)
                {
                    case TipoDeConsolidacao.DePagamento: CodigoDoTipoDeConsolidador = "P"; break;
                    case TipoDeConsolidacao.DeEntrega:   CodigoDoTipoDeConsolidador = "D"; break;
                    // Nenhum cannot be written through this property. To clear the consolidation
                    // type, set CodigoDoTipoDeConsolidador directly.
                    case TipoDeConsolidacao.Nenhum:      throw new ArgumentOutOfRangeException(nameof(value), value, null);
                }
            }
        }

        [Column("FatherCard")] public string CodigoFornecedorConsolidador { get; set; }
        [Column("ShipToDef")] public string CodigoDoEnderecoPadraoDeEntrega { get; set; }
        [Column("BillToDef")] public string CodigoDoEnderecoPadraoDePagamento { get; set; }
        [Column("CntctPrsn")] public string CntctPrsn { get; set; }

        /// <summary>
        /// The address, fiscal and bank properties below are not filled by the table mapping. They
        /// stay null, or as the constructor left them, until a caller assigns them, for instance by
        /// looking up the default address codes above.
        /// </summary>
        [NotColumn]
        public EnderecoDoParceiro EnderecoPadraoEntrega { get; set; }

        [NotColumn]
        public EnderecoDoParceiro EnderecoPadraoPagamento { get; set; }

        [NotColumn]
        public List<EnderecoDoParceiro> Enderecos { get; set; }

        [NotColumn]
        public DadosFiscaisDoParceiro DadosFiscais { get; set; }

        [NotColumn]
        public List<ContaBancariaDoParceiro> ContasBancarias { get; set; }

        [Column("BankCode")]       public string BancoPadrao               { get; set; }
        [Column("DflBranch")]      public string AgenciaPadrao             { get; set; }
        [Column("DflAccount")]     public string ContaCorrentePadrao       { get; set; }
        [Column("BankCtlKey")]     public string ContaCorrentePadraoDigito { get; set; }
        [Column("State1")]         public string EstadoUf                  { get; set; }
        [Column("CollecAuth")]     public string AutorizacaoDeCobranca     { get; set; }

        [NotColumn]
        public SimNaoEnum AutorizacaoDeCobracaEnum
        {
            // Typed view over the CollecAuth string. Both directions go through SimNaoClasse, so
            // the enum and AutorizacaoDeCobranca always reflect the same stored value.
            get => SimNaoClasse.ParaSimNaoEnum(AutorizacaoDeCobranca);
            set => AutorizacaoDeCobranca = SimNaoClasse.ParaSimNaoString(value);
        }

        [Column("IntrstRate")]      public decimal  PercentualDeJuros  { get; set; }
        [Column("E_Mail")]          public string   Email              { get; set; }
        [Column("Discount")]        public decimal  PercentualDeDesconto  { get; set; }
        /// <summary>
        /// Backs IComCampoDeUsuario. It is not initialized here, so it is null until assigned.
        /// </summary>
        [NotColumn]
        public Dictionary<string, object> CamposDeUsuario   { get; set; }
        [NotColumn]
        public List<ParceiroContato> Contatos               { get; set; }
        [NotColumn]
        public string Observacoes                           { get; set; }
        [Column("Phone1")]          public string Telefone1             { get; set; }
        [Column("Phone2")]          public string Telefone2             { get; set; }
        [NotColumn]
        public string CpfCnpj               { get; set; }
        /// <summary>
        /// This is mapped as its own column rather than read from CamposDeUsuario.
        /// </summary>
        [Column("U_ImprimirBoleto")]           public string ImprimirBoleto        { get; set; }
        [NotColumn]
        public bool PessoaFisica            { get; set; }
        [NotColumn]
        public Parceiro ParceiroVinculado   { get; set; }
        [Column("LicTradNum")]      public string IdentificacaoFiscalPadrao       { get; set; }
        [NotColumn]
        public string CategoriaCodigo       { get; set; }
        [Column("Cellular")]        public string Celular               { get; set; }
        [Column("GroupCode")]       public string Grupo                 { get; set; }

        [Column("DateFrom")]        public DateTime DataInicio          { get; set; }
        /// <summary>
        /// Status and Inativo both map to frozenFor, so they hold the same value when read. Ativo
        /// and the activity checks below use Inativo.
        /// </summary>
        [Column("frozenFor")]       public string Status                { get; set; }
        [Column("frozenFor")]       public string Inativo               { get; set; }

        /// <summary>
        /// True only when frozenFor is exactly N; null, Y or any other value counts as not active.
        /// </summary>
        public bool Ativo           => Inativo == "N";

        /// <summary>
        /// These four nullable dates bound the active and frozen periods, and EstaAtivo and
        /// EstaInativo treat a null bound as open. Each start is inclusive and each end is
        /// exclusive: if validTo equals today, EstaAtivo is already false, while a validFrom of
        /// today makes it true.
        /// </summary>
        [Column("validFrom")]       public DateTime? DataInicioAtivacao  { get; set; }
        [Column("validTo")]         public DateTime? DataFimAtivacao     { get; set; }
        [Column("frozenFrom")]      public DateTime? DataInicioInativacao  { get; set; }
        [Column("frozenTo")]        public DateTime? DataFimInativacao     { get; set; }

        // Indica parceiro está ativo, de acordo com a data de ativação
        public bool EstaAtivo =>
            Ativo &&
            (DataInicioAtivacao == null || DataInicioAtivacao <= DateTime.Today) &&
            (DataFimAtivacao == null || DataFimAtivacao > DateTime.Today);

        // Indica que parceiro está inativo, de acordo com a data de inativação
        public bool EstaInativo =>
            !Ativo &&
            (DataInicioInativacao == null || DataInicioInativacao <= DateTime.Today) &&
            (DataFimInativacao == null || DataFimInativacao > DateTime.Today);

        /// <summary>
        /// From here on, the opening, credit and consultation data lies outside the OCRD mapping
        /// and is present only when a caller sets it.
        /// </summary>
        [NotColumn]
        public DateTime? DataAbertura       { get; set; }

        [NotColumn]
        public string Instituicao           { get; set; }
        [NotColumn]
        public int Score                    { get; set; }
        [NotColumn]
        public string DataUltimaConsulta    { get; set; }
        [NotColumn]
        public int RiscoCredito             { get; set; }
        [NotColumn]
        public string Situacao              { get; set; }
        [NotColumn]
        public string Usuario               { get; set; }
        /// <summary>
        /// Unlike the properties above, these four carry neither Column nor NotColumn, so their
        /// mapping is left to LinqToDB's defaults for the table.
        /// </summary>
        public string Sequencia             { get; set; }
        public bool DadosCadastraisEnviados { get; set; }
        public string Moeda                 { get; set; }
        public string IdentifiacdorExtrato  { get; set; }
    }
}
