/*
 * Maps segment Q, which holds payer identification and address, to fixed-width fields in
 * declaration order for FileHelpers. It opens with the same 15-column header as the other
 * segments, and its widths total 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoSicrediCob240SegmentoQ
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, 'Q')]
        public string Segmento = "Q";
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// Here the movement code is left-aligned with spaces, whereas segment P zero-fills it, so
        /// code 1 becomes "1 " rather than "01".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMovimento;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;
        /// <summary>
        /// The registration number takes columns 19 to 33 and is zero-filled, so an 11-digit number
        /// gets four leading zeros.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoPagador;
        /// <summary>
        /// Columns 34 to 73. Shorter names are padded with spaces on the right to 40 characters.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoPagador;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string BairroPagador;
        /// <summary>
        /// The postal code is kept as text in columns 129 to 136, so any separator character is
        /// written as given. Short values are zero-filled from the left.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepPagador;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CidadePagador;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Uf;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;//1-CPF 2-CNPJ | Sendo que 8-Nenhum 9-Outros
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;
        /// <summary>
        /// The same 20-column number as in segment P, placed here at columns 213 to 232 and
        /// left-aligned with spaces.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;
        /// <summary>
        /// Eight blanks in columns 233 to 240 bring the line to 240 characters.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
