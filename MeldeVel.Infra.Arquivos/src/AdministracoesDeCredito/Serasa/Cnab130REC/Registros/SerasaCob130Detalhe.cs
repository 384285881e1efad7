/*
 * Maps a 130-character detail line with the same field order and widths as the SerasaCob130Detalhe
 * of the conciliation namespace, 2+14+2+10+8+13+8+8+34+1+30 characters, keeping every field as
 * text except the amount.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC.Registros
{
    [FixedLengthRecord]
    public class SerasaCob130Detalhe
    {
        /// <summary>
        /// Zero-filled on the left, the default "1" becomes "01".
        /// </summary>
        [FieldFixedLength(02), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string CpfCnpjSacado;

        [FieldFixedLength(02), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDados;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoTituloAteDezPos;

        [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
        public string DataEmissaoTitulo;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;

        /// <summary>
        /// Text fields like this one are space-filled on the right, whereas the number and date
        /// fields are zero-filled on the left.
        /// </summary>
        [FieldFixedLength(34), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoTituloMaisDezPos;

        [FieldFixedLength(01), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoSerasa;
    }
}
