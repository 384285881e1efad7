/*
 * Maps a 130-character title detail line with the same field order and widths as
 * SerasaCob130DetalheTituloConc, but keeps the issue and due dates as text instead of DateTime.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC.Registros
{
    [FixedLengthRecord()]
    public class SerasaCob130DetalheTituloRec
    {
        /// <summary>
        /// Zero-filled to "01", the prefix the conciliation reader uses to recognize detail lines.
        /// </summary>
        [FieldFixedLength(02), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Already two characters, so it is written as "05", the same result the conciliation
        /// record gets by zero-filling "5".
        /// </summary>
        [FieldFixedLength(02), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDados = "05";

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string CnpjSacado;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumTituloAteDezPos;

        [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
        public string DataEmissaoTitulo;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;

        [FieldFixedLength(34), FieldAlign(AlignMode.Left, ' ')]
        public string NumTituloMaisQueDezPos;

        [FieldFixedLength(01), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoSerasa;
    }
}
