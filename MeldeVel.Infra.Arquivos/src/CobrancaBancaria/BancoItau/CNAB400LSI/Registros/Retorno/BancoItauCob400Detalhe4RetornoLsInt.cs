/*
 * Maps one 400-column detail line of type 4 from a bank collection return file onto public fields
 * for the FileHelpers fixed-length engine. The engine fills the fields in declaration order, and
 * each field takes the number of columns set by FieldFixedLength. The first 110 columns follow the
 * same layout as BancoItauCob400TransacaoRetornoLsInt. After them come the title value, then seven
 * identical blocks of credit agency, account, check digit, credit value and charges value, and
 * then a type flag and the sequence number. The class holds no logic, and all read and write rules
 * come from the attributes.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI.Registros.Retorno
{
    /// <summary>
    /// The widths add up to 400: 110 leading columns, 13 for ValorTitulo, 7 blocks of 38, then 4, 1
    /// and 6. Resizing, adding or removing any field shifts every later column.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400Detalhe4RetornoLsInt
    {
        /// <summary>
        /// The record type is the first field and is read from the line rather than fixed by this
        /// default. The default of "4" only applies when an instance is built in code.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegisto = "4";

        /// <summary>
        /// Columns 2 and 3. Right alignment with '0' pads a shorter value with leading zeros when
        /// the record is written.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricaoEmpresa;

        /// <summary>
        /// Columns 4 to 17.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa;

        /// <summary>
        /// Columns 18 to 21, four digits like the agency mask "0000" in the layout class.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Columns 22 and 23. The field is kept so that Conta still starts at column 24.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Columns 24 to 28. With DvAgenciaConta in column 29, this matches the account mask
        /// "00000-0".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgenciaConta;

        /// <summary>
        /// Columns 30 to 37. Left alignment pads a written value with trailing spaces.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 38 to 62.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 63 to 70, eight digits like the our-number mask in the layout class.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Columns 71 to 82.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDoCheque;

        /// <summary>
        /// Columns 83 to 85, the same width as the three-digit wallet codes listed by the layout
        /// class.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        /// <summary>
        /// Columns 86 to 93, with its check digit in column 94.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DacNossoNumero;

        /// <summary>
        /// Columns 95 to 107, followed by CodigoCarteira in 108 and CodigoOcorrencia in 109 and
        /// 110.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCarteira;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// Columns 111 to 123. The 13-character text becomes a decimal through TwoDecimalsConverter
        /// and not through the engine's default decimal parsing.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        /// <summary>
        /// Block 1 of 7. Every block is 38 columns: agency 4, account 7, check digit 1, credit
        /// value 13, charges value 13. Block n starts at column 124 + 38 × (n − 1), so this block
        /// covers 124 to 161.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaParaCredito;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaParaCredito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgenciaContaParaCredito;

        /// <summary>
        /// Columns 136 to 148 in block 1. Each credit and charges value in every block passes
        /// through the same converter as ValorTitulo.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargos;

        /// <summary>
        /// Block 2, columns 162 to 199.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaParaCredito2;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaParaCredito2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgenciaContaParaCredito2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargos2;

        /// <summary>
        /// Block 3, columns 200 to 237.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaParaCredito3;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaParaCredito3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgenciaContaParaCredito3;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito3;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargos3;

        /// <summary>
        /// Block 4, columns 238 to 275.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaParaCredito4;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaParaCredito4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgenciaContaParaCredito4;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito4;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargos4;

        /// <summary>
        /// Block 5, columns 276 to 313.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaParaCredito5;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaParaCredito5;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgenciaContaParaCredito5;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito5;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargos5;

        /// <summary>
        /// Block 6, columns 314 to 351.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaParaCredito6;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaParaCredito6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgenciaContaParaCredito6;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito6;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargos6;

        /// <summary>
        /// Block 7, columns 352 to 389, which ends the repeated section.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaParaCredito7;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaParaCredito7;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgenciaContaParaCredito7;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito7;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargos7;

        /// <summary>
        /// Columns 390 to 393.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Column 394.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoValor;

        /// <summary>
        /// Columns 395 to 400. This is the same position as the sequence number in the header,
        /// transaction and trailer records.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}
