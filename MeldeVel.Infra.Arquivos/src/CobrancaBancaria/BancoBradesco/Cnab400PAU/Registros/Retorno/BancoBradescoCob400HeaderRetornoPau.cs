/*
 * Maps the first line of the same return file, record type 0, onto FileHelpers fields whose widths
 * add up to 400, the same length as the detail and trailer lines. Fields are taken in declaration
 * order, so Agencia lands at columns 27-30 and DataGeracao at 95-100.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU.Registros.Retorno
{
    using System;
	using FileHelpers;

    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderRetornoPau
	{
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Declared as int, so the single character at column 2 must be a digit for the conversion
        /// to succeed. TipoDeServico, by contrast, stays text.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Read with the ddMMyy pattern, so the year comes from only two digits.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Densidade;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aviso;

        [FieldFixedLength(281)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
	}
}
