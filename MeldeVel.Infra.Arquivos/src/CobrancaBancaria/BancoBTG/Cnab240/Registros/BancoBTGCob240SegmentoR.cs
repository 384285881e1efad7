/*
 * Maps one 240-character segment R line of the CNAB 240 layout to public fields. FileHelpers reads
 * and writes these fields in declaration order, and the FieldFixedLength widths sum to 240, so
 * moving, adding or resizing a field shifts every column after it. When a line is written, fields
 * aligned right with '0' are zero-padded on the left, so a LoteDeServico of "1" becomes "0001".
 * Fields aligned left with ' ' get trailing spaces.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBTGCob240SegmentoR
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        /// <summary>
        /// The "3" here and the "R" in Segmento are written at positions 8 and 14 unless a caller
        /// overwrites them.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        [FieldFixedLength(1)]
        public String Segmento = "R";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDesconto2;

        /// <summary>
        /// Kept as an 8-character string that is only zero-padded on the left, so no date parsing
        /// or format check happens for this column or DataDesconto3.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataDesconto2;

        /// <summary>
        /// Goes through TwoDecimalsConverter, so the caller passes a decimal. An unset value is 0
        /// and is still converted and written.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDesconto3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataDesconto3;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        /// <summary>
        /// Aligned left and padded with spaces, unlike the zero-padded codes around it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String CodigoMulta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataMulta;

        /// <summary>
        /// Kept as a string, unlike the two discount amounts, so the caller supplies the digits
        /// already formatted. Shorter text is only zero-padded on the left, so "1050" is written as
        /// "000000000001050".
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ValorMulta;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String InformacaoSacado;
        
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem3;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem4;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos2;

        /// <summary>
        /// Ends at position 207. The debit-account block that follows runs through position 231,
        /// and Brancos3 fills 232-240.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String OcorrenciaSacado;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String BancoDebito;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String AgenciaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String DigitoAgenciaDebito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ContaCorrenteDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String ContaDebitoDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Ag_ContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String IdentAvisoDebito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;
    }
}
