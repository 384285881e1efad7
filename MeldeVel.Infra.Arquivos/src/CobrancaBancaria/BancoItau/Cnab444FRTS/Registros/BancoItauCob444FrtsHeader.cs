/*
 * Maps the header line, record type 0, of the CNAB444 FRTS file: 444 positions read or written by
 * FileHelpers in declaration order. Numeric codes are zero-filled, text is space-filled, and
 * DataGravacao is a ddMMyy date.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS.Registros
{
    [FixedLengthRecord()]
    public class BancoItauCob444FrtsHeader
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Declared as an int, so FileHelpers writes its number zero-filled into one position; only
        /// single-digit values fit.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        /// <summary>
        /// The preset COBRANCA is padded with spaces to 15 positions; NomeBanco defaults to FROMTIS
        /// the same way.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico = "COBRANCA";

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOriginador;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOriginador;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroBanco;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco = "FROMTIS";

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoSistema;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroBancoCedente;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroAgenciaBanco;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaBanco;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoContaCorrente;

        /// <summary>
        /// Filler for positions 140 to 438, leaving 439 to 444 for SequencialRegistro.
        /// </summary>
        [FieldFixedLength(299), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
