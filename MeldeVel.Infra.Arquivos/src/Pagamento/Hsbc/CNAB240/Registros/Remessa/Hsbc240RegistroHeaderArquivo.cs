/*
 * Maps one fixed-width header line to public fields that FileHelpers reads and writes in
 * declaration order, so each field's column is the running sum of the widths above it, and the
 * widths add up to 240 characters. Field initializers pre-fill the constant parts: bank code, lot
 * "0000", record type "0", bank name, layout and density values, and the "CPG" and "Y2K" tags.
 * That leaves a writer to set only the company, account and generation values. Inserting, removing
 * or resizing any field shifts every later column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa
{
    [FixedLengthRecord]
    public class Hsbc240RegistroHeaderArquivo
    {
        /// <summary>
        /// Characters 1–3. The initializer gives every new instance this value. Like the record
        /// type and inscription type, the field carries CampoObrigatorio.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico = "0000";

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// An int in a one-character column, so only single-digit values fit.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDeInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoConvenioNoBanco;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmpresaAgenciaNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmpresaContaNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaNome;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BancoNome = "HSBC BANK BRASIL S.A";

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDaRemessaOuRetorno;

        /// <summary>
        /// DataDeGeracao (characters 144–151) and HoraDaGeracao (152–157) each write only their own
        /// part of a DateTime, so one timestamp can be assigned to both: 14:30:05 becomes day,
        /// month and four-digit year here and "143005" in the next field.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;

        /// <summary>
        /// Right-aligned with zeros, so file number 42 is written as "000042".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FixoVersaoDoLayout = "020";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FixoDesidadeGravacaoArquivo = "01600";

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ControleCpg;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FixoSiglaAplicativo ="CPG";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FixoIdentificaAno2000 ="Y2K";

        [FieldFixedLength(49)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;
    }
}
