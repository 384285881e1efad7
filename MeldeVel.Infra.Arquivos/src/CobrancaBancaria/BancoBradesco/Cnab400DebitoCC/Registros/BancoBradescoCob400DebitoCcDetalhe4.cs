/*
 * Describes one fixed-width type-4 record of 400 characters for FileHelpers, built from widths
 * 1+15+13+8+44+313+6, which holds a fiscal note number, its value, its issue date and an access
 * key.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC.Registros
{
    [FixedLengthRecord]
    public class BancoBradescoCob400DebitoCcDetalhe4
    {
        /// <summary>
        /// Defaults to 4, so a new instance is written as a type-4 line unless this field is
        /// changed.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "4";


        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NotaFiscal;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorNota;

        /// <summary>
        /// Eight characters with a four-digit year, unlike the header's six-character date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date,"ddMMyyyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String ChaveAcesso;

        /// <summary>
        /// The 313 blanks carry the record to character 394, so the sequence number fills the last
        /// 6 characters.
        /// </summary>
        [FieldFixedLength(313)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
    }
}
