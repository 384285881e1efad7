/*
 * Lays out the 250-character header record of the CBR454 remittance file for FileHelpers.
 * FileHelpers reads and writes the public fields in declaration order, each at the width its
 * FieldFixedLength gives. The widths are 2+4+1+9+1+3+3+6+45+10+2+60+8+20+7+1+2+2+8+3+38+5+7+3,
 * which add up to 250 and match the positions noted above each field. Inserting, removing or
 * resizing one field therefore shifts every later column. Numeric columns are right aligned and
 * padded on the left with '0', and text columns are left aligned and padded on the right with
 * spaces, so an agency of 12 is written as 0012.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Registros
{
    using FileHelpers;

    /// <summary>
    /// When a record is written, padding also fills fields left empty: Zeros becomes six '0'
    /// characters, the Brancos fields become spaces, and IndicadorDeConferenciaSequencial becomes
    /// "N" because 'N' is its pad character. TipoDeRegistro starts as "01" on every new instance.
    /// IdentificadorArquivo is eight columns wide and the six-character constants of
    /// BancoDoBrasilCbo250TipoAmbienteCobranca are shorter, so they are written with two trailing
    /// spaces, as in "CBR454  ". Numeric columns are still strings, so the caller must supply only
    /// digits, and the record itself checks nothing.
    /// </summary>
    [FixedLengthRecord]
    public class BancoDoBrasilCob250Header
    {
        //Fonte: CBR454
        //POS Size Type Desc
        //1 - 2 Numeric TIPO DO REGISTRO = ‘01’
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(2)]
        public string TipoDeRegistro = "01";
        //3 - 6 Numeric AGENCIA COBRADORA DO TITULO
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(4)]
        public string Agencia;//4
        //7 - 7 DIGITO AGENCIA COBRADORA
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(1)]
        public string AgenciaDigito;//1
        //8 - 16 Numeric CONTA CORRENTE DO CEDENTE
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(9)]
        public string ContaCedente;//9
        //17 - 17 DIGITO DA CONTA CORRENTE
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(1)]
        public string ContaDigito;
        //18 - 20 Numeric NUMERO DA CARTEIRA
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(3)]
        public string NumeroDaCarteira;//3
        //21 - 23 Numeric VARIAÇÃO DA CARTEIRA
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(3)]
        public string VariacaoCarteira;//3
        //24 - 29 Numeric ZEROS
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(6)]
        public string Zeros;
        //30 - 74 Alfa-num. NOME DA EMPRESA - Nome por extenso do cedente
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(45)]
        public string NomeDaEmpresa;
        //75 - 84 Alfa-num. SIGLA DA EMPRESA
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(10)]
        public string SiglaDaEmpresa;
        //85 - 86 Numeric TIPO IMPRESSÃO
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(2)]
        public string TipoImpressao;
        //87 - 146 Alfa-num. ENDEREÇO DE DEVOLUÇÃO
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(60)]
        public string EnderecoDevolucao;
        //147 - 154 Numeric CEP DE DEVOLUÇÃO (sem traços)
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(8)]
        public string CepDeVolucao;
        //155 - 174 Alfa-num. CIDADE DE DEVOLUÇÃO
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(20)]
        public string CidadeDevolucao;
        //175 - 181 Numeric NUMERO SEQUENCIAL DA REMESSA
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(7)]
        public string SequencialRemessa;
        //182 - 182 Alfa CONFERÊNCIA DA SEQUÊNCIA DA REMESSA 
        //S = Sim 
        //N = Não
        [FieldAlign(AlignMode.Left, 'N')]
        [FieldFixedLength(1)]
        public string IndicadorDeConferenciaSequencial;
        //183 - 184 NUMERO DA PARCELA ARQUIVO ( CERNE )
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(2)]
        public string NumeroParcelaCerne;
        //185 - 186 Alfa-num. BRANCOS
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(2)]
        public string Brancos;
        //187 - 194 Alfa-num. IDENTIFICADOR DE ARQUIVO (CBR454 ou TST454)
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(8)]
        public string IdentificadorArquivo;
        //195 - 197 Alfa-num. USO BANCO
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(3)]
        public string UsoBanco;
        //198 - 235 Alfa-num. BRANCOS
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(38)]
        public string Brancos2;
        //236 - 240 Alfa-num. SIGLA DA PERSONALIZAÇÃO
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(5)]
        public string CodigoPersonalizacao;

        //241 - 247 Numeric NÚMERO DO CONVÊNIO DE COBRANÇA
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(7)]
        public string CodigoConvenio;
        //248 - 250 Alfa-num. BRANCOS
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(3)]
        public string Brancos3;
    }
}
