/*
 * Describes one 130-character detail line as fixed-width fields read and written through
 * FileHelpers, ordered as sacado document, data type, title number, dates, amount, long title
 * number and reserved text; the widths 2+14+2+10+8+13+8+8+34+1+30 add up to 130.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130CON.Registros
{
    [FixedLengthRecord]
    public class SerasaCob130Detalhe
    {
        /// <summary>
        /// Right-aligned with zero fill, the default "1" is written as "01".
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
        /// Space-filled on the right, unlike the numeric fields, which are padded on the left with
        /// zeros.
        /// </summary>
        [FieldFixedLength(34), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoTituloMaisDezPos;

        [FieldFixedLength(01), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoSerasa;
    }
}
