/*
 * Describes an alternative segment A line that keeps the same header, payee-name, date and amount
 * columns as the plain Pix segment. Among these, the payment value stays at 120-134. The agency,
 * account and their digits collapse into one 20-column, left-aligned text field, so the caller
 * formats that block. Columns 105-119, 178-197 and 218-229 hold different fields.
 */
using FileHelpers;
using FileHelpers.Converters;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote1
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ItauPag240PixSegmentoANotaFiscal
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "341";
        /// <summary>
        /// FieldHidden leaves this out of the written line.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        [FieldFixedLength(004), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(005), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "A";

        [FieldFixedLength(003), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public int TipoDeMovimento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public int CodigoCamaraCentralizadora;

        [FieldFixedLength(003), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public string CodigoBancoFavorecido;

        /// <summary>
        /// Columns 24-43 are space-padded on the right.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        [FieldFixedLength(30)]
        public string NomeDoFavorecido;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(008), FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;
        [FieldFixedLength(3)]
        public string MoedaTipo = "REAL";




        /// <summary>
        /// Columns 105-119 hold an int, so the default 0 writes fifteen zeros. Any int fits, since
        /// it has at most ten digits.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public int Zeros2;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(005), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Left alignment with '0' fills a value shorter than eight characters with zeros on its
        /// right, in columns 155-162.
        /// </summary>
        [FieldFixedLength(008), FieldAlign(AlignMode.Left, '0')]
        public string DataEfetivaDoPagamento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorEfetivaDoPagamento;

        /// <summary>
        /// Columns 178-191 are zero-filled on the left, and the blanks that follow fill 192-197.
        /// </summary>
        [FieldFixedLength(014), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaNotaFiscal;

        [FieldFixedLength(006), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(006), FieldAlign(AlignMode.Left, '0')]
        public string NumeroDoDocumento;

        /// <summary>
        /// In this variant the inscription is space-padded on the right in columns 204-217.
        /// </summary>
        [FieldFixedLength(014), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricao;

        //Tipo (1), CPF ou Cnpg do Prestador
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeIdentificacao;

        [FieldFixedLength(011), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(001)]
        public string AvisoAoFavorecido;

        /// <summary>
        /// Columns 231-240; ExactLength checks the 240-character total when reading.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;







    }
}
