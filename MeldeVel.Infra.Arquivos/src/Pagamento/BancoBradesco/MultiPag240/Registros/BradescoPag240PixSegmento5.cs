/*
 * Maps one detail line with segment code 5 as a 240-character FileHelpers fixed-length record,
 * with widths summing to 240. The bank code, record type 3 and segment letter are pre-set. A
 * caller fills the lot number, running sequence number and document data, then passes the object
 * to a FileHelpers engine, which writes the fields in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros
{
    [FixedLengthRecord]
    public class BradescoPag240PixSegmento5
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "237";

        /// <summary>
        /// Numeric lot code padded with zeros, so lot 1 is written as "0001".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";



        /// <summary>
        /// Five zero-filled digits, so the sequence runs from 0 to 99999 and 12 becomes "00012".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "5";


        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroListaDebito;

        /// <summary>
        /// The debit time is text that is only zero-padded, so the caller supplies it already in
        /// six-digit form.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HorarioDoDebito;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string ComplementoTipoServico;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SegundaLinhaExtrato;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDocumento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string SerieDoDocumento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The issue date is text rather than a DateTime, so no date format is applied here and the
        /// caller gives the eight characters.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDeEmissao;

        [FieldFixedLength(55)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Ten characters at the end of the line, columns 231-240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
