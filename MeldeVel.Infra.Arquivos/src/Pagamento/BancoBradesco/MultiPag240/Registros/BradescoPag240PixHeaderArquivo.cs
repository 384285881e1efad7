/*
 * Describes the 240-character file header line as a FileHelpers fixed-length record. The library
 * reads and writes the public fields in declaration order, and each field takes exactly its
 * FieldFixedLength characters: 3+4+1+9+3+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+5+3+17+20+29 = 240.
 * The bank code, record type and layout version come pre-filled. A caller fills the company,
 * account and generation data, then hands the object to a FileHelpers engine.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros
{
    [FixedLengthRecord]
    public class BradescoPag240PixHeaderArquivo
    {
        /// <summary>
        /// Moving or resizing any field shifts every later column, so the widths must keep summing
        /// to 240.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "237";

        /// <summary>
        /// Right-aligned and zero-filled, so a lot code of "1" is written as "0001".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo = "089";

        /// <summary>
        /// An int in a single column, so only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        /// <summary>
        /// Agency and account are zero-filled on the left, so agency "123" becomes "00123". The
        /// check digits beside them are padded with spaces instead.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;
        
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        public int CodigoDoArquivoRemessaRetorno;

        /// <summary>
        /// Generation date and time are separate fields. The first writes only day, month and year
        /// as ddMMyyyy. The second writes only HHmmss, so 14:30:05 becomes "143005". Both can be
        /// set from the same DateTime.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;

        /// <summary>
        /// Six zero-filled digits, so sequence 42 is written as "000042".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaNsa;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DesidadeDoArquivo;
        
        /// <summary>
        /// Left-aligned text fields like this one are padded with spaces on the right up to their
        /// width.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string HeaderIdPix;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
