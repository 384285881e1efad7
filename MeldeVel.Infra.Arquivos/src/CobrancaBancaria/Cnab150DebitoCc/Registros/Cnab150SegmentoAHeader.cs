using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    /// <summary>
    /// ExactLength makes the engine reject any line whose length differs from the sum of the field
    /// widths. For this record that sum is 1+1+20+20+3+20+8+6+2+17+52 = 150.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Cnab150SegmentoAHeader
    {

        /// <summary>
        /// The default value only applies when writing. On reading, this field takes whatever is in
        /// the first column.
        /// </summary>
        [FieldFixedLength( 1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "A";

        [FieldFixedLength( 1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessa;
        
        [FieldFixedLength( 20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength( 20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength( 3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength( 20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NomeDoBanco;

        /// <summary>
        /// Must be eight digits in year-month-day order, such as 20240131. A value the converter
        /// cannot parse fails the read.
        /// </summary>
        [FieldFixedLength( 8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataGeracao;

        [FieldFixedLength( 6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SeqNsa;

        [FieldFixedLength( 2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo;

        [FieldFixedLength( 17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoServico;

        [FieldFixedLength( 52)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

    }
}
