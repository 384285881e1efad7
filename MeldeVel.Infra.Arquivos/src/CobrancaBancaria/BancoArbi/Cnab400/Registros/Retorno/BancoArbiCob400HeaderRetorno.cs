/*
 * Describes the 400-column header line of a CNAB 400 return file for FileHelpers, with fields
 * mapped in declaration order to consecutive column ranges. The generation date is parsed as a
 * ddMMyy DateTime, while the credit date stays as text. The trailing filler and the six-digit
 * sequence complete the 400 columns.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoArbiCob400HeaderRetorno
    {

        //001	001	1	Int	Código do Registro
        [FieldFixedLength(1),
            FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// Column 2, read as an int; Operacao before it takes column 1.
        /// </summary>
        [FieldFixedLength(1),
            FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoRetorno;

        //003	009	1	Int	Literal “RETORNO”
        [FieldFixedLength(7),
            FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        [FieldFixedLength(2),
            FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(15),
            FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// Columns 27–46, right-aligned and zero-padded when written, with the same width and
        /// padding as the matching field in the detail record.
        /// </summary>
        [FieldFixedLength(20),
            FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoEmpresaNoBanco;

        [FieldFixedLength(30),
            FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3),
            FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15),
            FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Columns 95–100. Text that is not a valid ddMMyy date makes the header read fail.
        /// </summary>
        [FieldFixedLength(6),
            FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(5),
         FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        [FieldFixedLength(3),
         FieldAlign(AlignMode.Left, ' ')]
        public string UnidadeDensidade;

        [FieldFixedLength(5),
         FieldAlign(AlignMode.Right, '0')]
        public string NumeroRetorno;

        /// <summary>
        /// Columns 114–119. This is kept as a string, so an empty credit date does not break
        /// parsing.
        /// </summary>
        [FieldFixedLength(6),
         FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        /// <summary>
        /// Columns 120–394. This filler is what pads the header out to 400 columns.
        /// </summary>
        [FieldFixedLength(275),
         FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 395–400, the last field of the header.
        /// </summary>
        [FieldFixedLength(6),
         FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
