/*
 * Maps the lot header line of an Itaú CNAB 240 return file onto fields using FileHelpers. Each
 * field takes the next fixed-width slice, and the widths add up to 240 characters, so the line
 * length must match exactly. RetornoBancoItauCob240 picks this type when index 7 is "1" and index
 * 8 is "T". Those two characters are the TipoDeRegistro and TipoOperacao fields below. The reader
 * matches detail segments to this record through LoteDeServico.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240HeaderLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// The reader compares this string as-is with the LoteDeServico of T segments, so the two
        /// must have the same zero padding to match.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// On a line this type is chosen for, this character is always "T", because the selector
        /// requires it.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote = "030";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        /// <summary>
        /// This field is 15 characters wide, while the file header uses 14 for the same name.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDeRegistro;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSeqRetorno;

        /// <summary>
        /// The date is parsed as ddMMyyyy, so an invalid date fails the line.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGravacao;

        /// <summary>
        /// Kept as a string rather than converted, so a zero-filled value does not stop the line
        /// from parsing.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(33), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
    }
}
