using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote2
{
    /// <summary>
    /// A segment "J" detail record. The written widths total 240
    /// (3+4+1+5+1+1+2+44+2+30+8+15×3+8+15+15+20+20+6+10). The hidden Sequencia is not part of the
    /// line.
    /// </summary>
    [FixedLengthRecord()]
    public class Febraban240SegmentoJ
    {
        /// <summary>
        /// Not written to the file because of FieldHidden.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;            //Informar o código do banco na compensação


        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;                //informar o número do lote setado na gravacao do arquivo, validando junto com o header de lote
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Zero-padded to 5 digits. For example, 7 is written as "00007".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;  //informar o número do lote setado na geração do arquivo
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "J";


        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;        //informar “0” para inclusão de títulos e “5” para cancelamento ou exclusão

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;   //informar “00” para incluir e “09” para cancelar ou excluir.

        /// <summary>
        /// Unlike segment O, the barcode here is right-aligned with zeros, so a shorter value gets
        /// leading zeros.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;           //informar o código de barras sem o dígito verificador

        /// <summary>
        /// The default "09" already fills both positions.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMoeda = "09";     //informar “09” para indicar a moeda Real

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;         // informar o nome do favorecido

        /// <summary>
        /// Written as 8 characters in day, month, four-digit year order. A default DateTime still
        /// produces a date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDeVencimento;// informar a data de vencimento da fatura

        /// <summary>
        /// All five amounts are 15 positions wide, go through TwoDecimalsConverter, and are padded
        /// with zeros on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;           // informar o valor da fatura

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDescontoMaisAbatimento;// se usado , preencher com o valor do desconto

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAcrescimo;        //se usado , preencher com o valor do acréscimo

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoPagamento; //informar a data de pagamento da fatura.

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;                    //valor do título a ser pago, no caso do DARF, principal+multa+juros

        /// <summary>
        /// Kept as a string. Zero right-alignment turns an empty value into 15 zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeMoeda;        //informar 15 zeros

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;                //se utilizar, informar o seu número de controle da fatura, este número será enviado de volta no arquivo de retorno

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;              //Número da nota fiscal

        /// <summary>
        /// No alignment is declared, so the FileHelpers default applies.
        /// </summary>
        [FieldFixedLength(6)]
        public string Brancos6;                 //informar espaços em branco

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;              //Informar espaços em branco
    }
}
