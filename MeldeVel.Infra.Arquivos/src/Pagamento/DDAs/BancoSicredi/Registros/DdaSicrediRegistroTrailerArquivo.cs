/*
 * Maps the file trailer record for FileHelpers, record type 9, with the batch and record totals as
 * zero-padded text after nine blanks.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSicredi.Registros
{
    [FixedLengthRecord]
    public class DdaSicrediRegistroTrailerArquivo
    {
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoBanco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDeLote;

        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public String TipoDeRegistro = "9";

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos01;

        /// <summary>
        /// Columns 18 to 23, then TotalRegistros in 24 to 29; 211 blanks fill the record to 240.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TotalLotes;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TotalRegistros;

        [FieldFixedLength(211)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos02;
    }
}
